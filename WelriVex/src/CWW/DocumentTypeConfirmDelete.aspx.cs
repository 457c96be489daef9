using
    System;
using
    System.Collections;
using
    System.Configuration;
using
    System.Data;
using
    System.Diagnostics;
using
    System.Web;
using
    System.Web.Security;
using
    System.Web.UI;
using
    System.Web.UI.HtmlControls;
using
    System.Web.UI.WebControls;
using
    System.Web.UI.WebControls.WebParts;
using    
    System.Collections.Specialized;

using
    Obrefen.CWW.CWWLib;
using
    Microsoft.Security.Application;

namespace Obrefen.CWW
{
/// <summary>
/// Confirms deletion of the document types whose ids were stored in session by the list page.
/// </summary>
public class DocumentTypeConfirmDelete : CWWBasePage
{
    protected MasterPageAdmin           MasterPage;
    protected Obrefen.Gardetra.WidgetsServerControls.BoundBox            BoundBox1;
    protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head       BoundBox_Head1;
    protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body       BoundBox_Body1;
    protected System.Web.UI.WebControls.TableRow     PageErrorRow;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel        StyledLabel1;
    protected System.Web.UI.WebControls.TableRow     DeleteWarningRow;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel        labelDeleteWarning;
    protected Obrefen.Gardetra.WidgetsServerControls.ButtonContainer    Buttoncontainer1;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledButton       btnConfirm;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledButton       StyledButton1;

    private StringCollection            m_SelectedDocumentTypes;

    protected void Page_Load(object sender, System.EventArgs e)
    {
        // The selection is read again on every request, including postback, so the confirm click
        // sees the same ids that were counted for the warning.
        if (System.Web.HttpContext.Current.Session["DocumentTypes_SelectedItems"] != null && ((Obrefen.CWW.CWWLib.Data.Conversion.XDMStringCollection)System.Web.HttpContext.Current.Session["DocumentTypes_SelectedItems"]).stringCollection != null)
        {
        m_SelectedDocumentTypes = ((Obrefen.CWW.CWWLib.Data.Conversion.XDMStringCollection)System.Web.HttpContext.Current.Session["DocumentTypes_SelectedItems"]).stringCollection;
        }
        if (!Page.IsPostBack)
        {
            if (m_SelectedDocumentTypes != null)
            {
                int numSelected = m_SelectedDocumentTypes.Count;
                labelDeleteWarning.Text = String.Format(LangObject.getStringByEnumName(LangID,"SDE_CONFIRM_DELETE_FMTSTR15"),numSelected.ToString()); 
            }
            else
            {
                // With no selection, only the error row is shown and confirming is not possible.
                PageErrorRow.Visible = true;
                DeleteWarningRow.Visible = false;
                btnConfirm.Visible = false;
            }
        }
    }

    protected void btnConfirm_Click(object sender, System.EventArgs e)
    {
        if (m_SelectedDocumentTypes != null)
        {
            DocTypeObjectManager docTypes = DocTypeObjectManager.getInstance();
            for (int i = 0; i < m_SelectedDocumentTypes.Count; i++)
            {
                try
                {
                    // Ids are stored as strings; one that is not a number throws here and is only
                    // logged.
                    docTypes.Delete(Convert.ToInt32(m_SelectedDocumentTypes[i]));
                }
                catch (Exception)
                {
                    ErrorLog.getInstance().logWarning("Exception thrown while deleting document type with ID sepcified as " + m_SelectedDocumentTypes[i]);  
                }                
            }
        }
        // Redirects even when nothing was selected.
        Response.Redirect("~/Administration/JobControls/DocumentTypes.aspx",false);
    }
}
}
