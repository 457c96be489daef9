namespace Obrefen.VELVELIN
{
	using System;
	using System.Drawing;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using MimeZo.SecurityProvider;

	/// <summary>
	/// Summary description for uc_UIDataRepeater.
	/// </summary>
	public class uc_UIDataRepeater : CWW.CWWBaseControl
	{
        #region Web Form Desinger Methods
        protected Table Table_UIDataRepeater;
        protected System.Web.UI.WebControls.Image Image2;
        protected System.Web.UI.WebControls.TableRow tr_ADRPreRepeaterMessages;
        protected System.Web.UI.WebControls.TableRow tr_ADRPreRepeaterMessage1;
        protected System.Web.UI.WebControls.Image ADRPreRepeaterImageWarning;
        protected System.Web.UI.WebControls.Literal ADRPreRepeaterLiteralMessage1;
        protected System.Web.UI.WebControls.TableRow tr_ADRPreRepeaterMessage2SPACER;
        protected System.Web.UI.WebControls.Image Image1;
        protected System.Web.UI.WebControls.TableRow tr_ADRPreRepeaterMessage2;
        protected System.Web.UI.WebControls.Literal ADRPreRepeaterLiteralMessage2;
        protected System.Web.UI.WebControls.TableRow tr_ADRPreRepeaterMessage3SPACER;
        protected System.Web.UI.WebControls.Image Image3;
        protected System.Web.UI.WebControls.TableRow tr_ADRPreRepeaterMessage3;
        protected System.Web.UI.WebControls.Literal ADRPreRepeaterLiteralMessage3;
        protected System.Web.UI.WebControls.Image Image4;
        protected System.Web.UI.WebControls.TableRow tr_ADRRepeater;
        protected System.Web.UI.WebControls.Table SubTable_uc_UIDataRepeater2;
        protected System.Web.UI.WebControls.Literal ADRLiteralColHeader1;
        protected System.Web.UI.WebControls.Literal ADRLiteralColHeader2;
        protected System.Web.UI.WebControls.Literal ADRLiteralColHeader3;
        protected System.Web.UI.WebControls.Repeater ADRPrinterRepeater;
        protected System.Web.UI.WebControls.TableRow tr_ADRPostRepeaterMessage;
        protected Table Table1;
        protected System.Web.UI.WebControls.Image Image5;
        protected System.Web.UI.WebControls.TableRow tr_ADRPostRepeaterMessage1;
        protected System.Web.UI.WebControls.Image ADRPostRepeaterImageWarning;
        protected System.Web.UI.WebControls.Literal ADRPostRepeaterLiteralMessage1;
        protected System.Web.UI.WebControls.Image Image6;
        #endregion

		/// <summary>
		/// The numeric values are fixed; pages may set Mode by number, so renumbering changes which
		/// dialog behaviour they get.
		/// </summary>
		public enum ControlMode
		{
			NotSet = 0,
			Dlg140_DeletePrinters   = 1,
			Dlg143_RemoveFromGroup  = 2,
			Dlg146_EdgeDeviceReg    = 3,
			Dlg970_ClearDatabase    = 4,
			Dlg1084_EdgeVELVELINDereg    = 5,
		}
        private ControlMode m_enumControlMode = ControlMode.NotSet;
        private string m_strPrinterIDs = "";

		public uc_UIDataRepeater() {this.Init += new System.EventHandler(this.Page_Init);}

		#region Properties
		public string PrinterIDs
		{
			get
			{
                return m_strPrinterIDs;
			}
			set
			{
				m_strPrinterIDs = value;
			}
		}

		public ControlMode Mode
		{
			get
			{
				return m_enumControlMode;
			}
			set
			{
				m_enumControlMode = value;
			}
		}
		#endregion

		#region Helper Functions
        /// <summary>
        /// ConvertAL2String
        /// </summary>
        /// <param name="al"></param>
        /// <returns></returns>
        public string ConvertAL2String(System.Collections.ArrayList al)
		{
			string outputString = "";

			if (al != null)	for (int i = 0; i < al.Count; ++i)
				{
					outputString = outputString + al[i].ToString() + ",";
                }

			if (outputString.Length > 0) outputString = outputString.Substring(0, outputString.Length-1);

			return outputString;
		}

		/// <summary>
		/// Turns the comma separated printer IDs into SQL parameters and returns their names.
		/// </summary>
		private string AppendPrinterIDParameters(List<SqlParameter> parameters)
		{
			System.Text.StringBuilder names = new System.Text.StringBuilder();
			// Non-numeric pieces are skipped silently, so "5, x,7" gives two parameters. Names are
			// numbered by the list count so they stay unique when called twice for one command. If
			// nothing parses, the SQL literal NULL is returned so "in (NULL)" stays valid and
			// matches no rows.
			foreach (string id in m_strPrinterIDs.Split(','))
			{
				int printerID;
				if (!int.TryParse(id.Trim(), out printerID)) continue;
				string name = "@printerID" + parameters.Count;
				if (names.Length > 0) names.Append(",");
				names.Append(name);
				parameters.Add(new SqlParameter(name, printerID));
			}
			return names.Length > 0 ? names.ToString() : "NULL";
		}

		/// <summary>
		/// Set up ADR stuff. The function is generic and all called flows fall into this single
		/// function. The differing values depend on the calling dialog. For all ADR dialogs
		/// we need to examine if ADR is set to Y and, if it is not, we exit the function. If
		/// ADR is on, we need to check if the printersID's are present or if the null value
		/// is present, the Dlg1084. The table is then populated with the names, models and
		/// serial numbers of the affected printers.
		/// </summary>
		private void GenericADRUsageSetup()
		{	// Determine if we are in an ADR environment.
			// With meter reading off, the whole table is hidden and no query runs.
			if (!(GS.ADR))
			{
				Table_UIDataRepeater.Visible = false;
				return;
			}
			// we have a call from one of five dialogues.
			bool isDlg140 = (ControlMode.Dlg140_DeletePrinters == m_enumControlMode);
			bool isDlg143 = (ControlMode.Dlg143_RemoveFromGroup == m_enumControlMode);
			bool isDlg146 = (ControlMode.Dlg146_EdgeDeviceReg == m_enumControlMode);
			bool isDlg970 = (ControlMode.Dlg970_ClearDatabase == m_enumControlMode);
			bool isDlg1084 = (ControlMode.Dlg1084_EdgeVELVELINDereg == m_enumControlMode);

			// An empty ID list hides the table in every mode except Dlg1084, which always works on
			// all group printers.
			if (null == m_strPrinterIDs  ||  0 == m_strPrinterIDs.Length)
			{
				if (!(isDlg1084))
				{
					Table_UIDataRepeater.Visible = false;
					return;
				}
			}

			List<SqlParameter> parameters = new List<SqlParameter>();
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("select p_printerName as 'sysName',p_model as 'Model',p_serialNumber as 'SerNum' ");
			sb.Append("from printer inner join PrinterServices on printer.p_printerID = PrinterServices.ps_PrinterID ");
			sb.Append("where ");
			// Delete, remove and clear list only printers in the group with registration status 2
			// or 3. Dlg146 lists every given printer whatever its status.
			if (isDlg140 | isDlg143 | isDlg970)
			{
				sb.Append("p_printerID in (");
				sb.Append(AppendPrinterIDParameters(parameters));
				sb.Append(") and ");
				sb.Append("ps_InGroup=1 and ps_RegistrationStatus in (2,3)");
			}
			else if (isDlg146)
			{
				sb.Append("p_printerID in (");	
				sb.Append(AppendPrinterIDParameters(parameters));	
				sb.Append(")");	
			}
			else if (isDlg1084)
			{
				sb.Append("ps_InGroup=1 and ps_RegistrationStatus in (2,3)");	
			}
			// Each branch leaves the WHERE clause complete, so this suffix joins straight on; a
			// mode matching no branch would leave "where order by", which is invalid SQL.
			sb.Append(" order by p_model asc");

			SqlDataAdapter myDA	= new SqlDataAdapter();

			myDA.SelectCommand                  = new SqlCommand();
			myDA.SelectCommand.CommandType      = CommandType.Text;
			myDA.SelectCommand.CommandTimeout   = 60 ;
			myDA.SelectCommand.CommandText      = sb.ToString();
			myDA.SelectCommand.Parameters.AddRange(parameters.ToArray());
			myDA.SelectCommand.Connection       = new SqlConnection(Dsn);
			myDA.SelectCommand.Connection.Open();

			SqlDataReader rdr = null;

			try
			{
				// CloseConnection ties the connection's life to the reader, so closing rdr on each
				// path below closes the connection too.
				rdr = myDA.SelectCommand.ExecuteReader(CommandBehavior.CloseConnection);
			}
			catch (System.Data.SqlClient.SqlException ex)
			{
				myDA.SelectCommand.Connection.Close();
				Obrefen.CWW.CWWLib.ErrorLog.getInstance().logWarning("uc_UIDataRepeater failed: " + ex.ToString());
			}
			catch (System.InvalidOperationException io)
			{
				myDA.SelectCommand.Connection.Close();
				Obrefen.CWW.CWWLib.ErrorLog.getInstance().logWarning("uc_UIDataRepeater failed: " + io.ToString());
			}
			// A failed query leaves rdr null and hides the table instead of showing an error.
			if (null == rdr)
			{
				Table_UIDataRepeater.Visible = false;
				return;
			}else{
				// Printers to list are required; with none affected the table is hidden and no
				// warnings show.
				if (!rdr.HasRows)
				{
					Table_UIDataRepeater.Visible = false;
					rdr.Close();
					return;
				}else{
					ADRPrinterRepeater.DataSource = rdr;
					ADRPrinterRepeater.DataBind();
					rdr.Close();
				}
			}

			// The texts depend on rows existing, so they are set only after a successful bind.
			if (isDlg1084)
			{
				ADRPreRepeaterImageWarning.Visible = false;
				ADRPreRepeaterLiteralMessage1.Text = LangObject.getString(LangID, "SDE_ALL_PRINTERS_AUTOMATIC");
				ADRPreRepeaterLiteralMessage3.Text = LangObject.getString(LangID, "SDE_REGISTERED_PRINTERS_CURRENTLY");
			}
			else if (isDlg146)
			{
				ADRPreRepeaterImageWarning.Visible = true;
				ADRPreRepeaterLiteralMessage1.Text = LangObject.getString(LangID, "SDE_CONFIRM_REGISTER_PRINTERS");
				// Dlg146 hides the second and third pre-messages and shows a post-message instead;
				// other modes keep the rows as the markup sets them.
				tr_ADRPreRepeaterMessage2SPACER.Visible = false;
				tr_ADRPreRepeaterMessage2.Visible       = false;
				tr_ADRPreRepeaterMessage3SPACER.Visible = false;
				tr_ADRPreRepeaterMessage3.Visible       = false;

				tr_ADRPostRepeaterMessage.Visible       = true;
				tr_ADRPostRepeaterMessage1.Visible      = true;
				ADRPostRepeaterImageWarning.Visible     = true;
				ADRPostRepeaterLiteralMessage1.Visible  = true;
                ADRPostRepeaterLiteralMessage1.Text = LangObject.getString(LangID, "SDE_OPERATION_EXECUTED_BACKGROUND");
			}
			else
			{
				ADRPreRepeaterImageWarning.Visible = true;
				ADRPreRepeaterLiteralMessage1.Text = LangObject.getString(LangID, "SDE_REMOVING_PRINTERS_FROM");
				ADRPreRepeaterLiteralMessage3.Text = LangObject.getString(LangID, "SDE_REGISTERED_PRINTERS_BE");
			}

			if (!(isDlg146))
			{
				string msg = LangObject.getString(LangID, "SDE_REFER_PCTMORE_INFORMATION");
				// The %s token becomes a link that opens a new tab; the URL setting is escaped
				// before going into the href.
				msg = msg.Replace("%s", "<a Target=\"_blank\" rel=\"noopener noreferrer\" href=\"" + SecurityCommon.Escape(GS.gs_ObrefenServicesURL) + "\">" 
                    + LangObject.getString(LangID, "SDE_OBREFEN_METER_READ1") + "</a>");
				ADRPreRepeaterLiteralMessage2.Text = msg;
			}

			ADRLiteralColHeader1.Text = LangObject.getString(LangID, "SDE_SYSTEM_NAME");
			ADRLiteralColHeader2.Text = LangObject.getString(LangID, "SDE_PRINTER_MODEL1");
			ADRLiteralColHeader3.Text = LangObject.getString(LangID, "SDE_SERIAL_NUMBER");
		}

		protected void Setup_Page()
		{
			// NotSet only hides the table; the check below then finds no match and runs no query.
			if (ControlMode.NotSet == Mode)
			{
				Table_UIDataRepeater.Visible = false;
			}

			if ((ControlMode.Dlg140_DeletePrinters  == m_enumControlMode) ||
				(ControlMode.Dlg143_RemoveFromGroup == m_enumControlMode) ||
				(ControlMode.Dlg146_EdgeDeviceReg == m_enumControlMode) ||
				(ControlMode.Dlg970_ClearDatabase == m_enumControlMode) ||
				(ControlMode.Dlg1084_EdgeVELVELINDereg == m_enumControlMode))
			{
				GenericADRUsageSetup();
			}
		}
		#endregion
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Set up only on first load; on postback the repeater and texts rely on view state.
			if(!IsPostBack){
				Setup_Page();
			}
		}

		protected void Page_Init(object sender, EventArgs e)
		{
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			InitializeComponent();
		}
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		}
	}
}
