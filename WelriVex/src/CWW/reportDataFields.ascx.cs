/*
 * Fills a two-list field picker for a report. Page_Load reads the report type from reportObj, then
 * Construct_DataFields picks that type's default columns and splits every column in allItemsSorted
 * into an included (right) list and an available (left) list, before the picker builds its list
 * boxes. Each list goes to dataFieldsControl as two parallel tab-delimited strings: one of column
 * ids and one of display texts. allItemsSorted maps each display text (key) to its column id
 * (value). getSelectedColumns later reads the right list back as a comma-separated string, and
 * reportObj and allItemsSorted must be set before Page_Load runs.
 */
using System;
using System.Collections;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW
{
	/// <summary>
	/// Summary description for reportDataFields.
	/// </summary>
	public class reportDataFields : CWWBaseControl
	{
		/// <summary>
		/// Two-list picker that receives the tab-delimited item strings built here and is read back
		/// by getSelectedColumns.
		/// </summary>
		protected Obrefen.CWW.twoListBoxJS dataFieldsControl;
        public int reportID;
        /// <summary>
        /// Stays 0 until Page_Load parses it from reportObj.iType, and Construct_DataFields chooses
        /// its defaults from it.
        /// </summary>
        private ReportType reportType = 0;
        /// <summary>
        /// When this is null on the first load, Construct_DataFields never runs and the picker's
        /// item strings are left unset.
        /// </summary>
        public report reportObj = null;
        /// <summary>
        /// Maps display text (key) to column id (value). Its key order is the order of the
        /// available list, and every default column id must appear among its values.
        /// </summary>
        public SortedList allItemsSorted;
        /// <summary>
        /// Separator inside every item string handed to dataFieldsControl; included fields arrive
        /// comma-separated and are converted to it.
        /// </summary>
        private char delimeter = '\t';
		
		public reportDataFields() 
		{
			// Attaches Page_Init to the control's Init event, which is how InitializeComponent
			// gets called.
			Init += new EventHandler(Page_Init);
		}

		/// <summary>
		/// Returns the display texts of the right-hand list, not the column ids, joined by commas.
		/// For example, texts "IP Address" and "Model" give "IP Address,Model", and an empty list
		/// gives "".
		/// </summary>
		public String getSelectedColumns()
		{
			String[] strText, strValues;
			System.Text.StringBuilder columnList = new System.Text.StringBuilder();

			// Fills parallel arrays of texts and ids for the right list; only the texts are used
			// below.
			dataFieldsControl.getRightItems (out strText, out strValues);

			foreach (String str in strText)
			{
				columnList.Append (str);
				columnList.Append (',');
			}

			// Each text is followed by a comma, so dropping the last character removes the
			// trailing one; the guard skips this when nothing was appended.
			if (columnList.Length > 0)
				columnList.Remove(columnList.Length - 1, 1);

			return columnList.ToString();

		}

        /// <summary>
        /// Builds the default, included and available item strings for the current reportType from
        /// a comma-separated list of included column ids, and stores them on dataFieldsControl. It
        /// must run before construct_listBoxes.
        /// </summary>
        private void Construct_DataFields(string includedFields)
        {
            System.Text.StringBuilder strValues = new System.Text.StringBuilder();
            System.Text.StringBuilder strText = new System.Text.StringBuilder();

            string defaultColumns = "";

            // Every default list below ends with the delimiter, so each carries a trailing
            // separator that is trimmed once the defaults are chosen. The expression
            // ",".Replace(',', delimeter) is simply one more delimiter.
            string assetColumns = "p_ipAddress"
            	+ delimeter + "p_model"
            	+ delimeter + "m_manufacturerName"
            	+ delimeter + "p_location"
            	+ delimeter + "p_serialNumber"
            	+ delimeter + "p_macAddress"
            	+ delimeter + "p_customerAssetNumber"
            	+ delimeter;
            // CWWPro adds extra columns to the asset, usage counter history and status history
            // defaults.
            if (CWWPro)
                assetColumns += "p_obrefenAssetNumber" + delimeter;

            string statusColumns = "p_ipAddress"
            	+ delimeter + "p_model"
            	+ delimeter + "m_manufacturerName"
            	+ delimeter + "p_statusStringID"
            	+ delimeter + "p_location"
            	+ delimeter + "p_serialNumber"
            	+ delimeter + "q_queueName"
            	+ delimeter + "q_statusStringID"
            	+ delimeter;

            string usgCntrHistColumns = "p_ipAddress"
            	+ delimeter + "p_model"
            	+ delimeter + "m_manufacturerName"
            	+ delimeter + "p_colorCapable"
            	+ delimeter + "pmh_pollDate"
            	+ delimeter + "pmh_pageCount"
            	+ delimeter;
            if (CWWPro)
                usgCntrHistColumns += "pmh_utilizationRate"
                    + delimeter + "pmh_targetVolume"
                    + delimeter;

            string alertHistColumns = "p_ipAddress"
            	+ delimeter + "p_model"
            	+ delimeter + "m_manufacturerName"
            	+ delimeter + "p_statusStringID"
            	+ delimeter + "pah_alertDate"
            	+ delimeter + "pah_description"
            	+ delimeter;

            string statusHistColumns = "p_ipAddress"
            	+ delimeter + "p_model"
            	+ delimeter + "m_manufacturerName"
            	+ delimeter + "p_location"
            	+ delimeter + "p_serialNumber"
            	+ delimeter + "p_macAddress"
            	+ delimeter + "p_customerAssetNumber"
            	+ delimeter;
            if (CWWPro)
                statusHistColumns += "p_obrefenAssetNumber" + delimeter;

            string jobColumns = "j_queueName"
            	+ delimeter + "j_ownerUser"
            	+ delimeter + "j_printServerName"
            	+ delimeter + "j_deviceIP"
            	+ delimeter + "p_macAddress"
            	+ delimeter + "j_pageCount"
            	+ delimeter + "j_jobCompletionTime"
            	+ ",".Replace(',', delimeter);

            string computerColumns = "c_Name"
            	+ delimeter + "c_DNSName"
            	+ delimeter + "c_OSTypeEX"
            	+ delimeter + "c_IPAddress"
            	+ delimeter + "c_CPUProcessors"
            	+ delimeter + "c_PhysMemTotalMB"
            	+ delimeter + "c_DiscoveryDate"
            	+ ",".Replace(',', delimeter);

            string devDiagColumns = "p_ipAddress"
            	+ delimeter + "p_model"
            	+ delimeter + "psh_noResponse"
            	+ delimeter + "psh_paperJam"
            	+ delimeter + "psh_noToner"
            	+ delimeter + "psh_noPaper"
            	+ delimeter + "psh_serviceReq"
            	+ delimeter + "psh_doorOpen"
            	+ delimeter + "psh_offline"
            	+ delimeter + "psh_lowToner"
            	+ delimeter + "psh_lowPaper"
            	+ delimeter + "psh_inputTrayEmpty"
            	+ delimeter + "psh_inputTrayMissing"
            	+ delimeter + "psh_unspecWarn"
            	+ delimeter + "psh_unspecError"
            	+ delimeter + "psh_outputTrayMissing"
            	+ delimeter + "psh_overduePreventMaint"
            	+ ",".Replace(',', delimeter);

            string printQueueColumns = "q_queueName"
            	+ delimeter + "q_shareName"
            	+ delimeter + "q_location"
            	+ delimeter + "q_comment"
            	+ delimeter + "q_portName"
            	+ delimeter + "q_ipAddress"
            	+ delimeter + "q_portMonitorName"
            	+ ",".Replace(',', delimeter);

            string activeDirectoryDeadColumns = "do_WindowsName"
            	+ delimeter + "ade_computerName"
            	+ delimeter + "ade_queueName"
            	+ delimeter;

            string unmanColumns = "p_ipAddress"
            	+ delimeter + "p_model"
            	+ delimeter + "p_location"
            	+ delimeter + "p_serialNumber"
            	+ delimeter + "p_macAddress"
            	+ delimeter + "lastCommunication"
            	+ delimeter + "OpenTcpPorts"
            	+ delimeter + "OpenUdpPorts"
            	+ delimeter + "TrapSubscribers"
            	+ delimeter + "p2_sslEnabled"
            	+ delimeter + "actingAsRouter"
            	+ delimeter + "GetCommunityString"
            	+ delimeter + "SetCommunityString"
            	+ ",".Replace(',', delimeter);

            string dtUnmanagedPrinters = "pur_ipAddress"
            	+ delimeter + "pur_model"
            	+ delimeter + "pur_operationStatus"
            	+ delimeter + "pur_orignalFirmware"
            	+ delimeter + "pur_finalFirmware"
            	+ delimeter + "pur_startDate"
            	+ delimeter + "pur_endDate"
            	+ delimeter + "pur_retryCounts"
            	+ delimeter + "pur_nextAttemptAt"
            	+ delimeter + "pur_filename"
            	+ delimeter + "pur_description"
            	+ ",".Replace(',', delimeter);

            string strArfFailure =  
                "p_ipAddress" + delimeter + "p_model" + delimeter + "p_serialNumber"
              + ",".Replace(',', delimeter);

            string auditColumns = "p_ipAddress"
            	+ delimeter
            	+ "p_model"
            	+ delimeter
            	+ "p_serialNumber"
            	+ delimeter
            	+ "p_location"
            	+ delimeter
            	+ "p_macAddress"
            	+ delimeter
            	+ "p_customerAssetNumber"
            	+ delimeter
            	+ "pss_lastSuccess"
            	+ delimeter
            	+ "pss_httpPort"
            	+ delimeter
            	+ "pss_httpStatus"
            	+ delimeter
            	+ "pss_httpsPort"
            	+ delimeter
            	+ "pss_httpsStatus"
            	+ delimeter
            	+ "pss_pop3Enabled"
            	+ delimeter
            	+ "pss_pop3HostnameOrIpAddress"
            	+ delimeter
            	+ "pss_imageOverwriteImmediate"
            	+ delimeter
            	+ "pss_imageOverwriteStandard"
            	+ delimeter
            	+ "pss_imageOverwriteFull"
            	+ delimeter
            	+ "pss_scheduledImageOverwriteFrequency"
            	+ delimeter
            	+ "pss_imageOverwriteDayOfMonth"
            	+ delimeter
            	+ "pss_imageOverwriteDayOfWeek"
            	+ delimeter
            	+ "pss_imageOverwriteTime"
            	+ delimeter
            	+ "pss_authentication"
            	+ delimeter;

            string breachNotificationReportColumns = "p_ipAddress"
            	+ delimeter
            	+ "p_model"
            	+ delimeter
            	+ "p_serialNumber"
            	+ delimeter
            	+ "p_location"
            	+ delimeter
            	+ "bni_breachDateTime"
            	+ delimeter
            	+ "bni_macAddress"
            	+ delimeter
            	+ "bni_userName"
            	+ delimeter
            	+ "bni_processName"
            	+ delimeter
            	+ "bni_objectTamperedWith"
            	+ delimeter
            	+ "bni_tamperingType"
            	+ delimeter
            	+ "bni_dateInserted"
            	+ delimeter
            	+ "bni_dateUpdated"
            	+ delimeter;

            string valuemailColumns = "p_ipAddress"
	            + delimeter
	            + "p_serialNumber"
	            + delimeter
	            + "p_model"
	            + delimeter
	            + "s_prtMarkersSuppliesDescription"
	            + delimeter
	            + "s_TonerSerialNumber"
	            + delimeter
	            + "s_prtMarkersSuppliesMaxCapacity"
	            + delimeter
	            + "s_prtMarkersSuppliesLevel"
	            + delimeter;

            string tonerDiagColumns = "p_ipAddress"
                + delimeter + "p_serialNumber"
                + delimeter + "p_model"
	            + delimeter
	            + "PluginName"
	            + delimeter
	            + "PluginVersion"
	            + delimeter
	            + "PluginDisplayStatus"
	            + delimeter;

            // Types without a case here leave defaultColumns empty, so the picker gets no
            // defaults. CustomColumns takes the toner diagnostics list, and the direct and network
            // printing types share the print queue list.
            switch (reportType)
            {
                case ReportType.CustomColumns:
                    {
                        defaultColumns = tonerDiagColumns;
                        break;
                    }
                case ReportType.asset:
                    {
                        defaultColumns = assetColumns;
                        break;
                    }
                case ReportType.status:
                    {
                        defaultColumns = statusColumns;
                        break;
                    }
                case ReportType.pageCountHist:
                    {
                        defaultColumns = usgCntrHistColumns;
                        break;
                    }
                case ReportType.alert:
                    {
                        defaultColumns = alertHistColumns;
                        break;
                    }
                case ReportType.jobAccounting:
                    {
                        defaultColumns = jobColumns;
                        break;
                    }
                case ReportType.computerAsset:
                    {
                        defaultColumns = computerColumns;
                        break;
                    }
                case ReportType.DeviceDiagnostics:
                    {
                        defaultColumns = devDiagColumns;
                        break;
                    }
                case ReportType.directPrinting:
                case ReportType.networkPrinting:
                    {
                        defaultColumns = printQueueColumns;
                        break;
                    }
                case ReportType.ADDeadEntries:
                    {
                        defaultColumns = activeDirectoryDeadColumns;
                        break;
                    }
                case ReportType.ValueMail:
                    {
                        defaultColumns = valuemailColumns;
                        break;
                    }
                case ReportType.Unmanaged:
                    {
                        defaultColumns = unmanColumns;
                        break;
                    }
                case ReportType.DownloadReport:
                    {
                        defaultColumns = dtUnmanagedPrinters;
                        break;
                    }
                case ReportType.statusHist:
                    {
                        defaultColumns = statusHistColumns;
                        break;
                    }
                case ReportType.ARFFailure:
                    {
                        defaultColumns = strArfFailure;
                        break;
                    }
                case ReportType.auditCheck:
                    {
                        defaultColumns = auditColumns;
                        break;
                    }
                case ReportType.BreachNotification:
                    {
                        defaultColumns = breachNotificationReportColumns;
                        break;
                    }

            }

			// First save out the default fields
			strValues.Append(defaultColumns);
			// Finds each default id's display text by looking up the index of its value. An id
			// missing from allItemsSorted gives index -1, and GetKey(-1) throws. Empty parts come
			// from the trailing delimiter and are skipped.
			foreach(string item in defaultColumns.Split(new char[]{delimeter}))
			{
				if (item.Length > 0)
					strText.AppendFormat("{0}{1}", allItemsSorted.GetKey(allItemsSorted.IndexOfValue(item)).ToString(), delimeter);
			}

			// When defaults exist, both builders end with exactly one delimiter, so one character
			// is removed from each. For example, "p_ipAddress\tp_model\t" becomes
			// "p_ipAddress\tp_model".
			if (strValues.Length > 0)
			{
				strValues.Remove(strValues.Length - 1, 1);
				strText.Remove(strText.Length - 1, 1);
			}

			dataFieldsControl.defaultItemsValue = strValues.ToString();
			dataFieldsControl.defaultItemsText = strText.ToString();

			// Comma-separated ids from the base control that must not remain in the included list.
			string[] avaDisabled = getDisabledCustomColumns().Split(new char[]{','});

			if (includedFields != null && includedFields.Length > 0)
			{
				// Each disabled id is removed with its leading comma first, then again on its own
				// to cover an occurrence with no comma before it. For example, "a,b,c" with b
				// disabled gives "a,c". Removal happens only when IndexOf finds the id after the
				// first character.
				foreach(string item in avaDisabled)
				{
					if (includedFields.IndexOf(item) > 0)
					{
						includedFields = includedFields.Replace("," + item, "");
						includedFields = includedFields.Replace(item, "");	
                    }

                }

			}

			// A null included list is treated as empty so the Replace and Split calls below can
			// run.
			if (includedFields == null)
				includedFields = "";

			// The included ids keep their saved order and are only re-delimited.
			dataFieldsControl.rightItemsValue = includedFields.Replace(',', delimeter);		// initial mappings

			System.Text.StringBuilder mystring = new System.Text.StringBuilder ();
			// Builds the display texts for the included ids in the same order. Ids with no entry
			// in allItemsSorted get no text and are skipped.
			foreach(string item in includedFields.Split (','))
			{
				if (item.Length > 0)
				{
					int itemIndex = allItemsSorted.IndexOfValue(item);

					if (itemIndex > -1)
						mystring.AppendFormat("{0}{1}", allItemsSorted.GetKey(itemIndex).ToString(), delimeter);
				}
			}

			if (mystring.Length > 0)
				mystring.Remove(mystring.Length - 1, 1);

			dataFieldsControl.rightItemsText = mystring.ToString();

			System.Text.StringBuilder leftStr = new System.Text.StringBuilder ();
			System.Text.StringBuilder leftText = new System.Text.StringBuilder ();
			// Every column goes to the available list unless its id occurs anywhere in
			// includedFields. This is a substring test, so an id contained in a longer included id
			// is also kept out. SortedList enumerates by key, so the list comes out in
			// display-text order.
			foreach(DictionaryEntry item in allItemsSorted)

			{
				if (includedFields.IndexOf(item.Value.ToString()) < 0)
				{
					leftStr.AppendFormat("{0}{1}", item.Value.ToString(), delimeter);
					leftText.AppendFormat("{0}{1}", item.Key.ToString(), delimeter);
				}
			}

			// The left strings are appended in pairs, so both end with a delimiter that must be
			// removed together.
			if (leftStr.Length > 0)
			{
				leftStr.Remove(leftStr.Length - 1, 1);
				leftText.Remove(leftText.Length - 1, 1);
			}
			dataFieldsControl.leftItemsValue = leftStr.ToString();
			dataFieldsControl.leftItemsText = leftText.ToString();

		}

		/// <summary>
		/// Sets the delimiter on every load, including postbacks. The item lists, labels and list
		/// boxes are built only on the first request.
		/// </summary>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			char[] separator = new char[]{delimeter};
			dataFieldsControl.delimiter = separator;
			
			if (!Page.IsPostBack)
			{
                if (this.reportObj != null)
                {
                    // Turns iType into a string and parses it back, so either a numeric value or a
                    // ReportType member name is accepted.
                    this.reportType = (ReportType)Enum.Parse(typeof(ReportType), this.reportObj.iType.ToString());

                    // Runs before construct_listBoxes so the item strings are already set when the
                    // list boxes are built.
                    Construct_DataFields(this.reportObj.columns);
                }

				// haveRestore and haveSequence take the string "true", not booleans.
				dataFieldsControl.Rows = 13;
				dataFieldsControl.haveRestore="true";
				dataFieldsControl.haveSequence="true";

				dataFieldsControl.displayLabel = getString("SDE_INCLUDED_FIELDS");
				dataFieldsControl.leftLabel = getString("SDE_AVAILABLE_FIELDS");
				dataFieldsControl.rightLabel = getString("SDE_INCLUDED_FIELDS");

				dataFieldsControl.FootNote = "";
                // Only device diagnostics reports get the two extra footnotes; for other types
                // they are not set here.
                if (this.reportType == ReportType.DeviceDiagnostics)
                {
                    dataFieldsControl.FootNoteTwo = this.LangObject.getString (this.LangID, "SDE_NUMBER_TIMES_SELECTED");
                    dataFieldsControl.FootNoteThree = "[1] " + this.LangObject.getString (this.LangID, "SDE_ITEMS_ONLY_SUPPORTED");
                }

				// Called last, after rows, flags, labels and footnotes are in place.
				dataFieldsControl.construct_listBoxes();

			}
		}

		#region Web Form Designer generated code
		/// <summary>
		/// Runs on Init through the handler attached in the constructor.
		/// </summary>
		protected void Page_Init(object sender, EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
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
