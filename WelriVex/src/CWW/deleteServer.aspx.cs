using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Data.Conversion;
using Obrefen.Scheduler;


namespace Obrefen.CWW 
{
  public class deleteServer : CWWBasePage 
    {
        #region Controls

        protected MasterPageTitleMainFrame MasterPage;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note noteMain;

        protected Obrefen.Gardetra.WidgetsServerControls.ButtonContainer buttonContainer;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnConfirm;

        #endregion Controls

        public deleteServer()
        {
            Page.Init += new EventHandler(Page_Init);
        }

        /// <summary>
        /// Cancel and redirect to back to page
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnCancel_Click(Object sender, System.EventArgs e) 
        {
            String queryString = "~/Devices/Queues/addServer.aspx?serverID=0";
            queryString += GetURLInfo();

            Response.Redirect( Page.ResolveUrl(queryString));
        }



        /// <summary>
        /// The D and C query values are passed through unchanged. C is only forwarded when D is
        /// present.
        /// </summary>
        protected String GetURLInfo()
        {
            String retString = "";

            //SOD URL info
            String uri = Request.QueryString["D"];
            String suri = Request.QueryString["C"];

            if ( uri != null && uri.Length != 0)
            {
                retString += "&D=" + uri;

                if (suri != null && suri.Length != 0)
                 retString += "&C=" + suri;
            }

            return retString;
        }



        /// <summary>
        /// Delete the managed computer from the database, will not fully remove
        /// the computer - just the add server information and managed label.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnConfirm_Click(Object sender, System.EventArgs e) 
        {

          // int.Parse throws if delServerID is missing or not numeric, before anything is changed.
          int compID = int.Parse(Request.QueryString["delServerID"]);
          String computerName = getComputerName(compID.ToString());

          String queryString = "~/Devices/Queues/addServer.aspx?reloadLeft=true&serverID=0" + GetURLInfo();

          ComputersDB cdDB = new ComputersDB( GS.Dsn);
          Computers compDB = new Computers( GS );
          // With CWWPro the computer is only demoted from managed and keeps its record. Otherwise
          // the record is deleted outright.
          if (CWWPro)
          {
            compDB.getComputerAgentProperties(compID);
            cdDB.demoteFromManaged(compID);
          }
          else
          {
              cdDB.deleteComputer( compID );
          }

          // Remove event subscription for the compID
          
          BradaVia scheduler = getScheduler();
          // Both agent schedules for this computer are removed, so the scheduler stops firing
          // events for it. With no scheduler nothing is removed, but the log and redirect still
          // happen.
          if ( scheduler != null )
          {
              Common.DeleteSchedule(compID.ToString(), EventType.PrintAgentDatabaseUpdate, scheduler);
              Common.DeleteSchedule(compID.ToString(), EventType.PrintAgentCommunication, scheduler);
          }

          ActionLog.addActionLog( GS
                               , "SDE_DEVICES"
                               , "SDE_QUEUES"
                               , "SDE_SERVERS_DELETED"
                               , getRemoteUserID()
                               , DateTime.Now
                               , getRemoteUserAddress() );

          Response.Redirect( queryString );
        }

        /// <summary>
        /// Setup the web page presentation elements
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(Object sender, System.EventArgs e) 
        {
            if ( !Page.IsPostBack ) {
        String compName=getComputerName(Request.QueryString["delServerID"]);
        // An empty or unknown name redirects to the server list without parameters instead of
        // showing a delete page with no title.
        if ( compName != null && compName.Length > 0 ) {
                String title = LangObject.getString(LangID, "SDE_DELETE_MANAGED_PRINT") + ": ";
                title += getComputerName(Request.QueryString["delServerID"]);
                MasterPage.Title = title;


                ((Obrefen.Gardetra.WidgetsServerControls.WidgetWithSkin_Text)noteMain).Text = LangObject.getString(LangID, "SDE_DELETING_SERVER_WILL");
                ((Obrefen.Gardetra.WidgetsServerControls.WidgetWithSkin_Text)noteMain).Text = ((Obrefen.Gardetra.WidgetsServerControls.WidgetWithSkin_Text)noteMain).Text.Replace("%s", "<a href=\"" + Page.ResolveUrl("~/Devices/Printers/displayGroup.aspx") + "?groupID=3\" rel=\"noopener noreferrer\">" + LangObject.getString(LangID, "SDE_ALL1") + "</a>");


        Page.DataBind();
        }
        else {
            // If we lose the server name - redirect to page w/o parms
            Response.Redirect( Page.ResolveUrl("~/Devices/Queues/addServer.aspx?reloadLeft=true&serverID=0"));
        }
            
        }
    }

    protected void Page_Init(object sender, EventArgs e)
    {
        InitializeComponent();
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor
    /// </summary>
    private void InitializeComponent()
    {
                
    }
  }
}
