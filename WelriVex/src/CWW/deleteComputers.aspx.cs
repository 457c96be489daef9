#region Using Directives

using System;
using System.Collections.Specialized;

using Obrefen.CWW.Discovery;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Data.Conversion;

#endregion Using Directives

namespace Obrefen.CWW {
  /// <summary>
  /// This deletes the specified computer from the database.  Requires
  /// the computer be unreferenced in the other projects and applications
  /// </summary>
  public class deleteComputers : CWWBasePage {
    #region Controls

    protected MasterPageTitleMainFrame MasterPage;
    #endregion Controls

    /// <summary>
    /// Page Load event handler
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_Load(Object sender, System.EventArgs e) {
      
    }
   

    #region Delete Functions

    /// <summary>
    /// Deletes the highlighted computers from the CWW database
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btnConfirm_Click(Object sender, System.EventArgs e) {

      // The ids come from session "computersDelete". A missing entry deletes nothing, but the page
      // still redirects.
      IDiscovery discovery = Common.getDiscovery();

      StringCollection compIDs = new StringCollection();
      if ( null != Session["computersDelete"]     
           && null != ((XDMStringCollection) Session["computersDelete"]).stringCollection) {
        compIDs = ((XDMStringCollection) Session["computersDelete"]).stringCollection;
      }

      ComputersDB cdDB = new ComputersDB( GS.Dsn );
      if ( compIDs != null ) {
        foreach ( String compIDString in compIDs ) {
          // Convert.ToInt32 throws on a non-numeric id, which ends the loop with earlier computers
          // already deleted.
          Int32 compID = Convert.ToInt32(compIDString);
          // The name is read before the delete, because it cannot be looked up afterwards.
          // Discovery is only told about computers that had a name.
          String computerName = cdDB.getComputerNameByID(compID);

          cdDB.deleteComputer(compID);
          if (!String.IsNullOrEmpty(computerName)) 
          {
              discovery.DeleteComputerSync(computerName);
          }

          // One log entry is written per deleted computer.
          ActionLog.addActionLog(GS,"SDE_DEVICES","SDE_COMPUTERS","SDE_COMPUTERS_DELETED1",getRemoteUserID(),DateTime.Now,getRemoteUserAddress());
        }
      }

      String returnURL = Request.QueryString["returnURL"];
      // A non-local or missing returnURL goes to the full computer list. A local URL gets a group
      // id if it has none, with '&' assuming it already has a query string.
      if ( !IsLocalUrl(returnURL) ) {
        returnURL = "displayComputers.aspx?ComputersGroupID=0";
      } else if ( !returnURL.Contains("ComputersGroupID")) {
        returnURL += "&ComputersGroupID=0";
      }
      Response.Redirect( returnURL );
    }

    /// <summary>
    /// Redirects back to the previous page
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btnCancel_Click(Object sender, System.EventArgs e) {
      String returnURL = Request.QueryString["returnURL"];
      if ( !IsLocalUrl(returnURL) ) {
        returnURL = "displayComputers.aspx?ComputersGroupID=0";
      } else if ( !returnURL.Contains("ComputersGroupID") ) {
        returnURL += "&ComputersGroupID=0";
      }
      Response.Redirect( returnURL );
    }

    /// <summary>
    /// Same local-URL rule as on the configure page.
    /// </summary>
    private static Boolean IsLocalUrl(String url) {
      if ( String.IsNullOrEmpty(url) || Char.IsWhiteSpace(url[0]) )
        return false;
      foreach ( Char c in url ) {
        if ( Char.IsControl(c) )
          return false;
      }
      if ( url.StartsWith("//") || url.StartsWith("/\\") || url.StartsWith("\\") )
        return false;
      return Uri.TryCreate(url, UriKind.Relative, out Uri ignored);
    }

    #endregion Delete Functions
    protected override void OnInit(EventArgs e)
    {
        //
        // CODEGEN: This call is required by the ASP.NET Web Form Designer
        //
        InitializeComponent();
        base.OnInit(e);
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
