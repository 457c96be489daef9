using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Obrefen.Gardetra.WidgetsServerControls;
using System.Data.SqlClient;
using Microsoft.Win32;
using Obrefen.CWW.CWWLib;
using System.Security.Principal;
using Obrefen.CWW.CWWLib.PrinterClone;
using Obrefen.CWW;
using System.Resources;
using Obrefen.Net.Address;
using System.DirectoryServices;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace Obrefen.CWW {
/// <summary>
/// Web Forms control that shows one printer clone task. Its state is set through SourceData, Total
/// and PercentDone, and is never read back from the labels.
/// </summary>
public class PrinterCloneTaskStatusControl : CWWBaseControl {

	protected int number;
	private DataTable m_data;
	private int totalUpgrades = 0;
	protected System.Web.UI.WebControls.Table myTable;
	protected System.Web.UI.WebControls.Table statusTable;
	protected StyledLabel lbl_CloneName;
	protected StyledLabel lbl_CloneNameValue;
	protected StyledLabel lbl_Status;
	protected StyledLabel lbl_StatusValue;
	protected StyledLabel lbl_lastDateRun;
	protected StyledLabel lbl_lastDateRunValue;
	protected StyledLabel lbl_CreatedDate;
	protected StyledLabel lbl_CreatedDateValue;
	protected StyledLabel lbl_UserName;
	protected StyledLabel lbl_UserNameValue;
	protected StyledLabel lbl_Deleted;
	protected StyledLabel lbl_DeletedValue;
	protected StyledLabel lbl_Progress;
	protected ProgressIndicator progressBar;
	protected Spacer prg_Spacer1;
	protected StyledLabel lbl_CurrentTotal;
	protected StyledLabel lbl_CurrentTotalValue;
	protected Spacer prg_Spacer2;
	protected StyledLabel lbl_Refresh;

	public PrinterCloneTaskStatusControl ()
	{
		Init += new System.EventHandler(Page_Init);
	}


	protected void Page_Load(object sender, EventArgs e)
	{
 }

	/// <summary>
	/// This is write-only. It fills the visible total and keeps the number in totalUpgrades.
	/// </summary>
	public int Total
	{
		set
		{
			lbl_CurrentTotalValue.Text = value.ToString();
			totalUpgrades = value;
		}
	}

    /// <summary>
    /// Only the first row is read. An empty table throws an IndexOutOfRangeException, and a null
    /// table throws a NullReferenceException.
    /// </summary>
    public DataTable SourceData
    {
        get
        {
            return m_data;
        }
        set
        {
            m_data = value;

            // If a column is missing, IndexOf returns -1 and GetValue throws, so every pct_ column
            // here is required.
            lbl_CloneNameValue.Text  = m_data.Rows[0].ItemArray.GetValue(m_data.Columns.IndexOf("pct_name")).ToString();
            lbl_lastDateRunValue.Text = m_data.Rows[0].ItemArray.GetValue(m_data.Columns.IndexOf("pct_lastRunDate")).ToString();
            // getStatus falls back to the "unknown" text when the value is not an integer.
            // SetStatusState below parses the same value with Int32.Parse, which still throws.
            lbl_StatusValue.Text = getStatus(m_data.Rows[0].ItemArray.GetValue(m_data.Columns.IndexOf("pct_Status")));
            lbl_CreatedDateValue.Text = m_data.Rows[0].ItemArray.GetValue(m_data.Columns.IndexOf("pct_createdDate")).ToString();
            lbl_UserNameValue.Text = m_data.Rows[0].ItemArray.GetValue(m_data.Columns.IndexOf("pct_createdByUserName")).ToString();
            lbl_DeletedValue.Text = getDeletedStatus(m_data.Rows[0].ItemArray.GetValue(m_data.Columns.IndexOf("pct_deleted")));

            // This must run after the date label is set, because Pending and Running overwrite the
            // last-run date with a dash.
            SetStatusState(m_data.Rows[0].ItemArray.GetValue(m_data.Columns.IndexOf("pct_Status")));
        }
    }

    public int PercentDone
    {
        set 
        {
           progressBar.PercentComplete = value;
        }
    }

    /// <summary>
    /// The value's text must be "True" or "False" in any case. Convert.ToBoolean throws on anything
    /// else, including the text of a DBNull.
    /// </summary>
    protected string getDeletedStatus(object key)
    {
        if (Convert.ToBoolean(key.ToString()))        
            return LangObject.getStringByEnumName(LangID, "SDE_YES");
        else        
            return LangObject.getStringByEnumName(LangID, "SDE_NO");
    }

    /// <summary>
    /// This returns HTML for Stopped and Error, so the caller must render it unencoded. A number
    /// that matches no case keeps the "unknown" text.
    /// </summary>
    protected string getStatus(object key)
    {
        // This default uses getString, while the cases use getStringByEnumName.
        string result = LangObject.getString(LangID, "SDE_UNKNOWN");
        int intValue = -1;
        if (Int32.TryParse(key.ToString(), out intValue))
        {
            switch ((PrinterCloneEnums.TaskStatus) intValue)
            {
                case PrinterCloneEnums.TaskStatus.Pending:
                    result = LangObject.getStringByEnumName(LangID, "SDE_PENDING");
                    break;
                case PrinterCloneEnums.TaskStatus.Running:
                    result = LangObject.getStringByEnumName(LangID, "SDE_RUNNING");
                    break;
                case PrinterCloneEnums.TaskStatus.Completed:
                    result = LangObject.getStringByEnumName(LangID, "SDE_COMPLETED");
                    break;
                case PrinterCloneEnums.TaskStatus.Stopped:
                    result = "<span style=\"color: red; font-weight: bold;\">" + LangObject.getStringByEnumName(LangID, "SDE_STOPPED1") + "</span>";
                    break;
                case PrinterCloneEnums.TaskStatus.Error:
                    result = "<span style=\"color: red; font-weight: bold;\">" + LangObject.getStringByEnumName(LangID, "SDE_ERROR") + "</span>";
                    break;
            }
        }
        else
        {
            // The stack is captured with file info so the warning shows which caller passed a
            // non-numeric status.
            System.Diagnostics.StackTrace stack = new System.Diagnostics.StackTrace(true);
            ErrorLog.getInstance().logWarning("Int32.TryParse(key.ToString(), out intValue) failed, stack=" + stack.ToString());
	       }        

        return result;
    }

	protected void Page_Init(object sender, EventArgs e)
	{
		InitializeComponent();
    }

	private void InitializeComponent()
	{
    }

    /// <summary>
    /// An integer outside these five states changes nothing, so the controls keep their markup
    /// defaults.
    /// </summary>
    private void SetStatusState(object status)
    {
        switch ((PrinterCloneEnums.TaskStatus)Int32.Parse(status.ToString()))
        {
        	
            // A pending task has no progress yet. The refresh hint stays shown so the page can be
            // reloaded until it starts.
            case PrinterCloneEnums.TaskStatus.Pending:  
                lbl_lastDateRunValue.Text = LangObject.getString(LangID,"SDE_DASH");
                ProgressVisible = false;
                lbl_Refresh.Visible = true;
                break;
            case PrinterCloneEnums.TaskStatus.Running:   
                ProgressVisible = true;
                lbl_lastDateRunValue.Text = LangObject.getString(LangID, "SDE_DASH");
                lbl_Refresh.Visible = true;
                break;
            // Finished states keep the progress block shown and hide the refresh hint, because the
            // values no longer change.
            case PrinterCloneEnums.TaskStatus.Completed:
            case PrinterCloneEnums.TaskStatus.Stopped:
            case PrinterCloneEnums.TaskStatus.Error: 
                ProgressVisible = true;
                lbl_Refresh.Visible = false;
                break;
        }
    }
 
    /// <summary>
    /// This is true only for Pending and Running, the same states in which SetStatusState shows the
    /// refresh hint.
    /// </summary>
    public bool EnableRefresh(PrinterCloneEnums.TaskStatus tStatus)
    {
        if (tStatus == PrinterCloneEnums.TaskStatus.Pending || tStatus  == PrinterCloneEnums.TaskStatus.Running)
            return true;
        else
            return false;
    }

    /// <summary>
    /// This toggles the whole progress block together, so no label or spacer is left orphaned.
    /// </summary>
    private bool ProgressVisible
    {
        set
        {
            lbl_Progress.Visible = value;
            progressBar.Visible = value;
            lbl_CurrentTotal.Visible = value;
            lbl_CurrentTotalValue.Visible = value;
            prg_Spacer1.Visible = value;
            prg_Spacer2.Visible = value;
        }
    }
   }

}
