using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using MimeZo.SecurityProvider;
using ConfigSetInfoCapabilities = Obrefen.CWW.Discovery.XrxDiscovery.ConfigSetInfoCapabilities;
using ServiceEnablement = Obrefen.CWW.Discovery.XrxDiscovery.ServiceEnablement;
using Obrefen.CWW.DiscoveryDb;

namespace Obrefen.CWW.CWWLib
{
	public partial class ReportWriter : Base
    {
        #region Private fields


        ArrayList pmhNonCountCols;

		report _report;
		private string groups;
		private ReportType reportType;
		private string apps;  // All , DM (Document Management styles)
		private string _Title = "";          // Title of the report
		private string _Comment = "";          // Report comments
		private string _SiteName = "";          // Site
		private string _ServerName = "";
		private string _CompanyName = "";
		private DateTime _StartDate = DateTime.MinValue;
		private DateTime _EndDate = DateTime.MinValue;
		public bool _bLatestRecords = false;
        public bool _bAllRecords = false;
        private string _GroupName = "";         // Groups ( comma separated if multiple)
        private string _GroupByColumns = "";    // Grouping Columns (comma separated if multiple)
		private string _AppName = "";           // Application name , 
		private int numHTMLColumns = 0;
		/// <summary>
		/// Stays -1 until calcNumberOfHTMLColumns finds a pmh_ count column.
		/// </summary>
		private int printerMeterHistoryColumn = -1;
		private int numMeterHistoryColumns = 0;
		private int _reportMaxRows = -1;
		private ArrayList groupByFields = new ArrayList();
		public LanguageDictionary _LangObject;
		public string _LangID;
		private bool groupBy = false;
		private DataTable _dt;
		private Hashtable allColumns;
		private System.IO.StreamWriter objHTMLWriter;
		private System.IO.StreamWriter objCSVWriter;
		private System.IO.StreamWriter objXMLWriter;
		private DiscoDB _discoDB;

		private char[] specialChars = new char[] { '"', '<', '>', '®' };
		private Hashtable differenceSum;
		private Hashtable markerUnits;
		private ArrayList allMarkerUnits;
		private Hashtable lastCount;
		private Hashtable lastPrinterID;
		private string no = "";
		private string nullString = "";

		private string[] _excludedColumns =
            new string[] {"p_printerID","PrinterId", "p_ipSort","pmh_pageCountUnit","pmh_pageCountMonoUnit", "pmh_pageCountColorUnit","pmh_pageCountDuplexUnit",               "pmh_copyCountUnit","pmh_copyCountMonoUnit","pmh_copyCountColorUnit","pmh_copyCountDuplexUnit",               "pmh_printCountUnit","pmh_printCountMonoUnit", "pmh_printCountColorUnit","pmh_printCountDuplexUnit",      "pmh_scanCountUnit", "pmh_scanToEmailCountUnit","pmh_scanToFileCountUnit","pmh_scanToFaxCountUnit","pmh_scanToIFaxCountUnit",               "pmh_faxImpressionsUnit", "pmh_faxSentCountUnit", "pmh_faxRecvCountUnit",               "pmh_largePageCountUnit", "pmh_largePageCountMonoUnit", "pmh_largePageCountColorUnit",               "pmh_largePrintCountMonoUnit", "pmh_largePrintCountColorUnit",               "pmh_largeCopyCountMonoUnit", "pmh_largeCopyCountColorUnit",               "pmh_largeAnalogFaxCountUnit","j_jobID","c_computersID","q_queueID",               "p_pageCountUnit","p_totalImpressionsCountUnit","pmh_totalImpressionsCountUnit",               "pmh_ThreeTieredBlackPlusColorLevel1MeterUnit","pmh_ThreeTieredColorLevel2MeterUnit","pmh_ThreeTieredColorLevel3MeterUnit",               "pmh_ThreeTieredLevel1MeterUnit","pmh_ThreeTieredLevel2MeterUnit","pmh_ThreeTieredLevel3MeterUnit",               "pmh_copiesMonoDuplexCountUnit","pmh_copiesColorDuplexCountUnit",               "pmh_printMonoDuplexCountUnit","pmh_printColorDuplexCountUnit",               "pmh_embeddedFax2SidedCountUnit", "pmh_ExtraLongImpressionsUnit", "pmh_ColorExtraLongImpressionsUnit", "pmh_BlackExtraLongImpressionsUnit",
                                        "PrimKey", "sysObjectID" };
        List<string> _excludedList = null;

        Dictionary<string, getFieldValueDelegate> _customProcessingDictionary = null;

        SchedActiveDirectoryCustomerImport adSchedulerEvent = null;
        
        #endregion

        #region Constructor

        [System.Obsolete("Don't use ReportWriter(LanguageDictionary LangObject,string LangID); use ReportWriter( GlobalSettings GS,LanguageDictionary LangObject,string LangID ) instead")]
        public ReportWriter(LanguageDictionary LangObject, string LangID)
        {
            if (LangObject == null || LangID == null || LangID.Length == 0)
                throw new ArgumentNullException();
            // _LangObject and _LangID must be set before Init, which reads SDE_NO through them.
            _LangObject = LangObject;
            _LangID = LangID;

            this.LangID = LangID;
            Init();
        }

        public ReportWriter(IGlobalSettings GS,LanguageDictionary LangObject,string LangID, report reportObj)
            : base( GS )
        {
            // A null or empty LangID throws, and so does a null LangObject.
            if( LangObject == null || LangID == null || LangID.Length == 0 )
                throw new ArgumentNullException();
            _LangObject = LangObject;
            _LangID = LangID;
            _report = reportObj;

            this.LangID = LangID;

            Init();
        }

        #endregion

        #region Private methods

        private void Init()
        {
            no = _LangObject.getString(_LangID, "SDE_NO");

            // This is the full exclusion list used by IsColumnExcluded. calcNumberOfHTMLColumns
            // uses only the three names in IsExcludedColumn plus its pmh_ Unit rule.
            _excludedList = new List<string>(_excludedColumns);

            _discoDB = new DiscoDB(GS.DiscoDsn);

            // These pmh_ columns are not meter counts, so calcNumberOfHTMLColumns gives them one
            // cell instead of two.
            pmhNonCountCols = new ArrayList();
            pmhNonCountCols.Add("pmh_pollDate");
            pmhNonCountCols.Add("pmh_targetVolume");
            pmhNonCountCols.Add("pmh_utilizationRate");
            pmhNonCountCols.Add("pmh_duplexPct");

            // These column names get their values from the listed methods instead of a plain field
            // read.
            _customProcessingDictionary = new Dictionary<string, getFieldValueDelegate>();
            _customProcessingDictionary.Add("OpenTcpPorts", GetOpenTcpPorts);
            _customProcessingDictionary.Add("OpenUdpPorts", GetOpenUdpPorts);
            _customProcessingDictionary.Add("TrapSubscribers", GetTrapSubscribers);
        }
        #endregion

        #region Accessor methods
		public string Title
		{
			get
			{
				return _Title;
			}
            set
            {
                _Title = value;
            }
		}

		public string Comment
		{
			get
			{
				return _Comment;
			}
            set
            {
                _Comment = value;
            }
		}
		public string SiteName
		{
			get
			{
				return _SiteName;
			}
            set
            {
                _SiteName = value;
            }
		}

		public string ServerName
		{
			get
			{
				return _ServerName;
			}
            set
            {
                _ServerName = value;
            }
		}

		public string CompanyName
		{
			get
			{
				return _CompanyName;
			}
            set
            {
                _CompanyName = value;
            }
		}

		public DateTime StartDate
		{
			get
			{
				return _StartDate;
			}
            set
            {
                _StartDate = value;
            }
		}
        public int ReportMaxRows
        {
            get
            {
                return _reportMaxRows;
            }
            set
            {
                _reportMaxRows = value;
            }
        }
    public DateTime EndDate
		{
			get
			{
				return _EndDate;
			}
            set
            {
                _EndDate = value;
            }
		}
		public string GroupByColumns
		{
			get
			{
				return _GroupByColumns;
			}
			set
			{
				_GroupByColumns=value;
				groupBy = _GroupByColumns != null && _GroupByColumns.Length > 0;
				groupByFields.Clear();
				if(groupBy)
				{
					// "p_location, p_model" becomes "p_location" and "p_model". Each entry is
					// trimmed but not dropped when empty. Null or "" switches grouping off and
					// clears the list.
					string[] strings = _GroupByColumns.Split(',');
					foreach (string s in strings)
					{
						groupByFields.Add(s.Trim());
					}
				}
			}
		}

		public string Groups
		{
			get
			{
				return groups;
			}
			set
			{
				groups=value;
				_GroupName = translateGroupNames( groups);
			}
		}

		public string Apps
		{
			get
			{
				return apps;
			}
			set
			{
				apps=value;
				_AppName=apps;
			}
		}

		public ReportType _ReportType
		{
			get
			{
				return reportType;
			}
			set
			{
				reportType= value;
			}
		}


	    public Hashtable _AllColumns
		{
			set
			{
				allColumns=value;
			}
            get
            {
                return allColumns;
            }
		}


		public DataTable Data
        {
        	set 
			{
				_dt = value;
                // The count uses groupByFields, so set GroupByColumns before Data. Setting it
                // afterwards leaves numHTMLColumns based on the old grouping.
                calcNumberOfHTMLColumns();
			}
            get
            {
                return _dt;
            }

        }

        public bool IsColumnExcluded(string column)
        {
            return _excludedList.Contains(column);
        }
        #endregion
        #region HTML output

        /// <summary>
        /// Works out how many cells a data row spans, not counting grouping columns. A pmh_ count
        /// column takes two cells, so it adds one on top of its own column. pmh_ "Unit" columns and
        /// the three names in IsExcludedColumn take none. pmh_ columns listed in pmhNonCountCols
        /// take one. Example with no grouping and columns p_printerID, p_ipAddress, pmh_pollDate,
        /// pmh_pageCount, pmh_pageCountUnit: start at 5, minus 1 for p_printerID, plus 1 for
        /// pmh_pageCount, minus 1 for its Unit column, giving 4.
        /// </summary>
        private void calcNumberOfHTMLColumns()
        {
            int colCount = _dt.Columns.Count - groupByFields.Count;
            bool bMeterHistoryColExists = false;

            foreach (DataColumn c in _dt.Columns)
            {
                if (c.ColumnName.IndexOf("pmh_") == 0 && c.ColumnName.IndexOf("Unit") == -1)
                {
                    if (!pmhNonCountCols.Contains(c.ColumnName) && !bMeterHistoryColExists)
                    {
                        bMeterHistoryColExists = true;
                        // Records the ordinal just before the first pmh_ count column. With the
                        // example above, pmh_pageCount is at ordinal 3, so this is 2. It stays -1
                        // when no such column exists.
                        printerMeterHistoryColumn = c.Ordinal - 1;
                    }
                    if (!pmhNonCountCols.Contains(c.ColumnName))
                        colCount++;
                    // Counts every pmh_ non-Unit column, including the non-count ones in
                    // pmhNonCountCols.
                    numMeterHistoryColumns++;
                }
                else if (IsExcludedColumn(c.ColumnName))
                    colCount--;
                else if (c.ColumnName.IndexOf("pmh_") == 0 && c.ColumnName.IndexOf("Unit") > 0)
                    colCount--;
            }
            numHTMLColumns = colCount;
        }

        // Need to exclude these columns , because they are 
        // added to the select statement only to aid with Metering calculations.
        private bool IsExcludedColumn(string columnName)
        {
            bool bExclude = false;
            List<string> cl = new List<string>() { "p_printerID", "PrinterId", "p_ipSort" };
            if (cl.Contains(columnName))
            {
                bExclude = true;
            }
            return bExclude;

        }
        /// <summary>
		/// WriteHTML - Outputs an HTML file containing rows and columns of data from a DataTable.
		/// An ArgumentNullException is thrown if the filename is not specified or the DataTable is null.
		/// This method looks at the DataTable specified in the Data property of this instance of the
		/// ReportWriter class.
		/// </summary>
		/// <param name="fileName">full path and name of the output HTML html </param>
        public ReportError WriteHTML(string fileName)
        {
            if (fileName == null || fileName.Length == 0)
            {
                throw new ArgumentNullException("fileName must be specified");
            }

            if (_dt == null)
                throw new ArgumentNullException("No DataTable specified.");


            // The path is checked before the file is opened, so a refused path throws and never
            // truncates an existing file.
            if (!SecurityCommon.ValidatePath(fileName, SecurityCommon.PathValidatorDirectories.AllSafeDataWriteDirectories)) throw new Exception("WriteHTML: Attempt to write to unsafe path: " + fileName);

            // Empty HTML cells get a non-breaking space; WriteCSV sets this to "" instead.
            nullString = "&nbsp";
            // Meter totals and marker units are rebuilt on every call, so values from an earlier
            // report do not carry over.
            differenceSum = new Hashtable();
            markerUnits = new Hashtable();
            allMarkerUnits = new ArrayList();
                        
            int groupCounter = 0;
            // Holds one entry per grouping field, each starting as "". WriteHTMLGroupByRow
            // receives it by ref.
            Hashtable groupCounterByByGroup = new Hashtable();
            if (groupBy)
            {
                foreach (string s in this.groupByFields)
                {
                    groupCounterByByGroup.Add(s, "");
                }
            }

            try
            {
                Encoding fileEncoding = GetEncodingForLang(_LangID, Encoding.Unicode);
                // overwrite existing html

                objHTMLWriter = new System.IO.StreamWriter(fileName, false, fileEncoding);
            }
            catch (System.IO.PathTooLongException e)
            {
                ErrorLog.getInstance().logError("Error While sending report.", e);
                return ReportError.FileNameTooLarge;
            }
            catch (System.ArgumentException e)
            {
                ErrorLog.getInstance().logError("Error While sending report.", e);
                return ReportError.FileNameTooLarge;
            }
            catch (System.IO.IOException e)
            {
                ErrorLog.getInstance().logError("Error While sending report.", e);
                return ReportError.CouldNotOverwriteFile;
            }
            catch (System.UnauthorizedAccessException e)
            {
                ErrorLog.getInstance().logError("Error While sending report.", e);
                return ReportError.FileNameTooLarge;
            }
            catch (System.Security.SecurityException e)
            {
                ErrorLog.getInstance().logError("Error While sending report.", e);
                return ReportError.FileNameTooLarge;
            }
            catch (System.NotSupportedException e)
            {
                ErrorLog.getInstance().logError("Error While sending report.", e);
                return ReportError.FileNameTooLarge;
            }

            WriteHTMLHeader();

            // With no rows, the header and a message are written, but no table.
            if (_dt.Rows.Count == 0)
            {
                objHTMLWriter.WriteLine("<br><span class=\"title\">" +
                    _LangObject.getString(_LangID, "SDE_NO_DATA_FOUND") + "<br>");
                objHTMLWriter.WriteLine("</body></html>");
                objHTMLWriter.Close();

                return ReportError.OK;
            }

            objHTMLWriter.WriteLine("<table border=1 cellspacing=0>");
            if (!groupBy)
            {
                WriteHTMLColNames();
            }
            int rowCounter = 0;
            for (int i = 0; i < _dt.Rows.Count; i++,rowCounter++)
            {
                // i is passed by ref, so a row writer can advance it past rows it has consumed.
                // rowCounter counts loop passes, not table rows.
                if (groupBy)
                    WriteHTMLGroupByRow( _dt.Rows[i], ref i, ref groupCounterByByGroup, ref groupCounter, rowCounter);
                else
                    WriteHTMLRow(_dt.Rows[i], ref i, rowCounter, ref groupCounter);
            }
            // This is called with or without grouping.
            WriteHTMLGroupByCountRow(groupCounter);
            // Closes the data table and, after it, a cell, row and table that this method did not
            // open.
            objHTMLWriter.WriteLine("</table></td></tr></table>");
            objHTMLWriter.WriteLine("</body></html>");
            objHTMLWriter.Close();
            return ReportError.OK;
        }




		public ReportError WriteHtmlChangeHistoryData(string fileName)
		{
			if (fileName == null || fileName.Length == 0)
			{
				throw new ArgumentNullException("fileName must be specified");
			}

			if (_dt == null)
				throw new ArgumentNullException("No DataTable specified.");

            if (!SecurityCommon.ValidatePath(fileName, SecurityCommon.PathValidatorDirectories.AllSafeDataWriteDirectories)) throw new Exception("WriteHtmlChangeHistoryData: Attempt to write to unsafe path: " + fileName);

			nullString = "&nbsp";

			string p_printerID = "";

			try
			{
                Encoding fileEncoding = GetEncodingForLang(_LangID, Encoding.Unicode);
                // overwrite existing html
				objHTMLWriter = new System.IO.StreamWriter(fileName, false, fileEncoding);
			}

            catch ( System.UnauthorizedAccessException  )
			{
				return ReportError.CouldNotOverwriteFile;
			}
            catch ( System.ArgumentException  )
            {
                return ReportError.CouldNotOverwriteFile;
            }
            catch ( System.IO.DirectoryNotFoundException  )
            {
                return ReportError.CouldNotOverwriteFile;
            }
            catch (System.IO.IOException  )
			{
				return ReportError.CouldNotOverwriteFile;
			}
            catch ( System.Security.SecurityException  )
            {
                return ReportError.CouldNotOverwriteFile;
            }


            WriteHTMLHeader();

			// If no data return 'message of no data'
			if (_dt.Rows.Count == 0)
			{
				objHTMLWriter.WriteLine("<br><span class=\"title\">" + 
					_LangObject.getString(_LangID, "SDE_NO_DATA_FOUND") + "<br>");
				objHTMLWriter.WriteLine("</body></html>");
				objHTMLWriter.Close();
				return ReportError.OK;
			}

			// Otherwise, loop thru records
			foreach(DataRow dr in _dt.Rows)
			{
				// A block is written only when p_printerID changes, and it covers every row for
				// that printer. Rows for one printer must be adjacent; if they are not, a later
				// run repeats the whole block.
				if(p_printerID.CompareTo(dr["p_printerID"].ToString()) != 0)
				{
					objHTMLWriter.WriteLine("<table cellspacing=0 cellpadding=0 bordercolor=Black border=1 style=\"border: 1px Solid Black; width:940px\"; border-collapse:collapse;>");
					p_printerID = dr["p_printerID"].ToString();
					string selectCondition = string.Format("[p_printerID] = '{0}'", p_printerID);
					WriteHtmlIpAddressRow(dr);
					WriteHtmlChangeHistoryRow(_dt.Select(selectCondition));

					objHTMLWriter.WriteLine("</table>");
					objHTMLWriter.WriteLine("<br/>");
				}
			}
			objHTMLWriter.Close();
			return ReportError.OK;
		}



	    /// <summary>
	    /// WriteUserSummaryData - Outputs an HTML file containing rows and columns of data from a DataTable.
	    /// An ArgumentNullException is thrown if the filename is not specified or the DataTable is null.
	    /// This method looks at the DataTable specified in the Data property of this instance of the
	    /// ReportWriter class.
	    /// </summary>
	    /// <param name="fileName">full path and name of the output HTML html </param>
	    public ReportError WriteUserSummaryData(string fileName)
	    {
			if (fileName == null || fileName.Length == 0)
			{
				throw new ArgumentNullException("fileName must be specified");
			}

			if (_dt == null)
				throw new ArgumentNullException("No DataTable specified.");

            if (!SecurityCommon.ValidatePath(fileName, SecurityCommon.PathValidatorDirectories.AllSafeDataWriteDirectories)) throw new Exception("WriteUserSummaryData: Attempt to write to unsafe path: " + fileName);
            
            nullString = "&nbsp";

		    string p_location = "";
		    bool firstTime;

			try
			{
                Encoding fileEncoding = GetEncodingForLang(_LangID, Encoding.Unicode);
                // overwrite existing html
				objHTMLWriter = new System.IO.StreamWriter(fileName, false, fileEncoding);
			}

            catch ( System.UnauthorizedAccessException  )
			{
				return ReportError.CouldNotOverwriteFile;
			}
            catch ( System.ArgumentException  )
            {
                return ReportError.CouldNotOverwriteFile;
            }
            catch ( System.IO.DirectoryNotFoundException  )
            {
                return ReportError.CouldNotOverwriteFile;
            }
            catch (System.IO.IOException  )
			{
				return ReportError.CouldNotOverwriteFile;
			}
            catch ( System.Security.SecurityException  )
            {
                return ReportError.CouldNotOverwriteFile;
            }

            
            WriteHTMLHeader();

			// If no data return 'message of no data'
			if (_dt.Rows.Count == 0)
			{
				objHTMLWriter.WriteLine("<br><span class=\"title\">" + 
					_LangObject.getString(_LangID, "SDE_NO_DATA_FOUND") + "<br>");
				objHTMLWriter.WriteLine("</body></html>");
				objHTMLWriter.Close();
				return ReportError.OK;
			}
            
            // Otherwise, loop thru records
		    firstTime = true;
			foreach(DataRow dr in _dt.Rows)
			{
				bool table;
                if(GroupByColumns != "")
                {
                    // With grouping, a new table starts whenever p_location changes, so rows must
                    // be ordered by location. Without grouping only the first row opens a table,
                    // and the empty filter selects every row.
                    table = firstTime || p_location.CompareTo(dr["p_location"].ToString().Replace("'", "''")) != 0;
                }
                else
                {
                    table = firstTime;
                }
				if(table)
				{
                    firstTime = false;
					
					objHTMLWriter.WriteLine("<table cellspacing=0 cellpadding=0 bordercolor=Black border=1 style=\"border: 1px Solid Black; width:940px\"; border-collapse:collapse;>");
				    string selectCondition = "";
                    if(GroupByColumns != "")
                    {
                        p_location = dr["p_location"].ToString();
                        // Single quotes are doubled for the DataTable.Select expression, so O'Hare
                        // becomes 'O''Hare'.
                        p_location = p_location.Replace("'", "''");
                        selectCondition = string.Format("[p_location] = '{0}'", p_location);
                        WriteHtmlLocation(dr);
                    }
					// Without grouping, selectCondition stays empty, so all rows go into one
					// summary.
					WriteHtmlLocationSummaryRow(_dt.Select(selectCondition));

                    if(GroupByColumns != "")
                    {
                        objHTMLWriter.WriteLine("</table>");
                        objHTMLWriter.WriteLine("<br/>");
                    }
                }
            }
			objHTMLWriter.Close();
			return ReportError.OK;
		}

        public ReportError WriteEnterpriseSummaryHTML( string fileName )
        {
            // Unlike the other writers, this does not require Data to be set.
            if (fileName == null || fileName.Length == 0) throw new ArgumentNullException();

            if (!SecurityCommon.ValidatePath(fileName, SecurityCommon.PathValidatorDirectories.AllSafeDataWriteDirectories)) throw new Exception("WriteEnterpriseSummaryHTML: Attempt to write to unsafe path: " + fileName);

            try
            {
                Encoding fileEncoding = GetEncodingForLang(_LangID, Encoding.Unicode);
                // overwrite existing html
                objHTMLWriter = new System.IO.StreamWriter(fileName, false, fileEncoding);
            }
            catch (System.UnauthorizedAccessException)
            {
                return ReportError.CouldNotOverwriteFile;
            }
            catch (System.ArgumentException)
            {
                return ReportError.CouldNotOverwriteFile;
            }
            catch (System.IO.DirectoryNotFoundException)
            {
                return ReportError.CouldNotOverwriteFile;
            }
            catch (System.IO.IOException)
            {
                return ReportError.CouldNotOverwriteFile;
            }
            catch (System.Security.SecurityException)
            {
                return ReportError.CouldNotOverwriteFile;
            }


            WriteHTMLHeader();


            // The header is written here, and the rest of the file and the returned ReportError
            // come from the enterprise summary. This method does not close objHTMLWriter.
            ReportJobTrackingEnterpriseSummary rjtes = new ReportJobTrackingEnterpriseSummary(GS, this, objHTMLWriter);

            return rjtes.WriteEnterpriseSummaryHTML(Obrefen.CWW.Discovery.ConfigSet.JobAccounting.Job.JobTypes.Netbil);

        }

		public ReportError WriteVolumeBreakdownHTML( string reportColumns, string fileName)
		{
            if (fileName == null || fileName.Length == 0) throw new ArgumentNullException();

            if (!SecurityCommon.ValidatePath(fileName, SecurityCommon.PathValidatorDirectories.AllSafeDataWriteDirectories)) throw new Exception("WriteVolumeBreakdownHTML: Attempt to write to unsafe path: " + fileName);

			int numValidColumns = 0;
			string saveGroupName = null;
            DataTable saveDT = null;
			ReportDB objReportDB = new ReportDB(GS.Dsn);
			JobDB objJobDB = new JobDB(GS.Dsn);
			PageCountHistory objPageCountHistory = new PageCountHistory(GS);
			QueueDB objQueueDB = new QueueDB( GS.Dsn );
			try
			{
				using ( IDataReader queuesSharedByMultiplePrinters = objQueueDB.getByPrinterID(8))
				{
					string columnNames = "p_printerID,p_ipAddress,p_model";
					
					// The device query runs before the file is opened. If it throws, the existing
					// output file is left untouched.
					saveDT = objReportDB.getAllDevicesForReport( _ReportType, columnNames, _GroupByColumns, 
						groups,_StartDate,_EndDate,
                        true, false, "" ).Tables["Table"];

					try
					{
                        Encoding fileEncoding = GetEncodingForLang(_LangID, Encoding.Unicode);
                        // overwrite existing html
						objHTMLWriter = new System.IO.StreamWriter(fileName, false, fileEncoding);
					}
                    catch ( System.UnauthorizedAccessException  )
					{
						return ReportError.CouldNotOverwriteFile;
					}
                    catch ( System.ArgumentException  )
                    {
                        return ReportError.CouldNotOverwriteFile;
                    }
                    catch ( System.IO.DirectoryNotFoundException  )
                    {
                        return ReportError.CouldNotOverwriteFile;
                    }
                    catch (System.IO.IOException  )
					{
						return ReportError.CouldNotOverwriteFile;
					}
                    catch ( System.Security.SecurityException  )
                    {
                        return ReportError.CouldNotOverwriteFile;
                    }

					WriteHTMLHeader();

					// This Read moves the reader onto its first row, so the do/while below handles
					// that row before reading again. Calling Read again before the loop would skip
					// a queue.
					bool hasQueues = queuesSharedByMultiplePrinters.Read();
					if((saveDT.Rows.Count == 0) && (!hasQueues))
					{
						objHTMLWriter.WriteLine("<br><span class=\"title\">" +
							_LangObject.getString(_LangID, "SDE_NO_DATA_FOUND") + "<br>");
						objHTMLWriter.WriteLine("</body></html>");
						objHTMLWriter.Close();
						return ReportError.OK;
					}
					for( int i = 0; i < saveDT.Rows.Count; i++)
					{
						int rowCounter = 0;
						int pID = (int)saveDT.Rows[i][saveDT.Columns["p_printerID"]];
						string ipAddress = getFieldValue("p_ipAddress",saveDT.Rows[i],false);
						string model = getFieldValue("p_model",saveDT.Rows[i],false);
						saveGroupName = _LangObject.getString(_LangID, "SDE_PRINTER") +": "
							+ ipAddress 
							+	" (" + model + ")";
						// This replaces _dt directly and bypasses the Data setter, so
						// numHTMLColumns is not recalculated. After the call, Data holds the last
						// printer's or queue's user summary.
						_dt = objReportDB.getUserSummaryByPrinterIDForReport(
							_StartDate, _EndDate, _bAllRecords, pID).Tables["Table"];
						
						objHTMLWriter.WriteLine("<table border=0 cellspacing=0>");
						objHTMLWriter.WriteLine("<tr>");
						objHTMLWriter.WriteLine( GenerateHTMLLine( "label", saveGroupName, 2 ));
						objHTMLWriter.WriteLine("</td></tr></table>");
						
						objHTMLWriter.WriteLine("<table border=1 cellspacing=0>");
						
						WriteHTMLColNames();
						
						string writeLine;
						if (_dt.Rows.Count == 0)
						{
							objHTMLWriter.WriteLine("<tr>");
							objHTMLWriter.WriteLine(GenerateHTMLLine( "label", _LangObject.getString( _LangID, "SDE_NO_USERS"), 2 ));
							objHTMLWriter.WriteLine("</td></tr>");
						}
						else
						{
							for(int c = 0; c < _dt.Rows.Count; c++, rowCounter++)
							{
								WriteHTMLRow(_dt.Rows[c], ref c, rowCounter, ref numValidColumns);
							}
						}
						objHTMLWriter.WriteLine("</table>");

							objHTMLWriter.WriteLine("<table border=0 cellspacing=0>");
							long accountedPageVolume = objJobDB.getTotalPageVolumeForPrinter(
								_StartDate, _EndDate, _bAllRecords, pID);
							long unaccountedPageVolume;
							long totalPageCountChange = objPageCountHistory.GetPageCountByRangeAndPrinterID(
								pID, _StartDate, _EndDate, _bAllRecords);
							// Unaccounted volume never goes below zero. For example, a total of
							// 1200 with 1000 accounted gives 200, while 1300 accounted against
							// 1200 gives 0.
							if(totalPageCountChange > accountedPageVolume)
							{
								unaccountedPageVolume = totalPageCountChange - accountedPageVolume;
							}
							else
							{
								unaccountedPageVolume = 0;
							}
							
							writeLine = _LangObject.getString( _LangID, "SDE_ACCOUNTED_PAGE_VOLUME") + " = "
								+ accountedPageVolume.ToString();
							objHTMLWriter.WriteLine("<tr>");
							objHTMLWriter.WriteLine( GenerateHTMLLine( "label", writeLine, 2 ));
							objHTMLWriter.WriteLine("</td>");
							// A total of -1 is shown as unknown, for both the unaccounted and the
							// total line.
							if(totalPageCountChange != -1)
							{
								writeLine = _LangObject.getString( _LangID, "SDE_UNACCOUNTED_PAGE_VOLUME") + " = "
									+ unaccountedPageVolume.ToString();
							}
							else
							{
								writeLine = _LangObject.getString( _LangID, "SDE_UNACCOUNTED_PAGE_VOLUME") + " = "
									+ _LangObject.getString( _LangID, "SDE_UNKNOWN");
							}
							objHTMLWriter.WriteLine("<tr>");
							objHTMLWriter.WriteLine( GenerateHTMLLine( "label", writeLine, 2 ));
							objHTMLWriter.WriteLine("</td>");
							if(totalPageCountChange != -1)
							{
								writeLine = _LangObject.getString( _LangID, "SDE_TOTAL_PAGE_VOLUME") + " = "
									+ totalPageCountChange.ToString();
							}
							else
							{
								writeLine = _LangObject.getString( _LangID, "SDE_TOTAL_PAGE_VOLUME") + " = "
									+ _LangObject.getString( _LangID, "SDE_UNKNOWN");
							}
							objHTMLWriter.WriteLine("<tr>");
							objHTMLWriter.WriteLine( GenerateHTMLLine( "label", writeLine, 2 ));
							objHTMLWriter.WriteLine("</td>");
							
							objHTMLWriter.WriteLine("</table><br><br>");
					}
					
					// Check for non-ported Queue(s)
					
					if(hasQueues == true)
					{
						do
						{
							int rowCounter = 0;
						string queueName = getDBString( queuesSharedByMultiplePrinters, "q_queueName");
						saveGroupName = _LangObject.getString( _LangID, "SDE_PRINTER") + ": "
							+ getDBString( queuesSharedByMultiplePrinters, "q_queueName") 
							+	" (" + _LangObject.getString( 
							_LangID, "SDE_DIRECT_PRINTER") + ")";
						_dt = objReportDB.getUserSummaryByQueueNameForReport(
							_StartDate, _EndDate, _bAllRecords,  
							queueName).Tables["Table"];

						objHTMLWriter.WriteLine("<table border=0 cellspacing=0>");
						objHTMLWriter.WriteLine("<tr>");
						objHTMLWriter.WriteLine( GenerateHTMLLine( "label", saveGroupName, 2 ));
						objHTMLWriter.WriteLine("</td></tr></table>");

						objHTMLWriter.WriteLine("<table border=1 cellspacing=0>");

						WriteHTMLColNames();

						string writeLine;
						if (_dt.Rows.Count == 0)
						{
							objHTMLWriter.WriteLine("<tr>");
							objHTMLWriter.WriteLine(GenerateHTMLLine( "label", _LangObject.getString( _LangID, "SDE_NO_USERS"), 2 ));
							objHTMLWriter.WriteLine("</td></tr>");
						}
						else
						{
							for(int c = 0; c < _dt.Rows.Count; c++, rowCounter++)
							{
								WriteHTMLRow(_dt.Rows[c], ref c, rowCounter, ref numValidColumns);
							}
						}
						objHTMLWriter.WriteLine("</table>");
						objHTMLWriter.WriteLine("<table border=0 cellspacing=0>");

						// Queues get no unaccounted line. Accounted and total show the same queue
						// volume.
						long totalPageVolume = objJobDB.getTotalPageVolumeForQueue(
							_StartDate, _EndDate, _bAllRecords, queueName);
						writeLine = _LangObject.getString( _LangID, "SDE_ACCOUNTED_PAGE_VOLUME") + " = " + totalPageVolume.ToString();
						objHTMLWriter.WriteLine("<tr>");
						objHTMLWriter.WriteLine( GenerateHTMLLine( "label", writeLine, 2 ));
						objHTMLWriter.WriteLine("</td>");

						writeLine = _LangObject.getString( _LangID, "SDE_TOTAL_PAGE_VOLUME") + " = " + totalPageVolume.ToString();
						objHTMLWriter.WriteLine("<tr>");
						objHTMLWriter.WriteLine( GenerateHTMLLine( "label", writeLine, 2 ));
						objHTMLWriter.WriteLine("</td>");
						objHTMLWriter.WriteLine("</table><br><br>");
						} while ( queuesSharedByMultiplePrinters.Read() );
					}
					objHTMLWriter.WriteLine("</td></tr></table>");
					objHTMLWriter.WriteLine("</body></html>");
				}
			}
			catch ( InvalidOperationException ioe )
			{
				ErrorLog.getInstance().logError( ioe.ToString());
				return ReportError.CouldNotOverwriteFile;
			}
			catch ( ArgumentException ae)
			{
				ErrorLog.getInstance().logError( ae.ToString() );
				return ReportError.CouldNotOverwriteFile;
			}
			catch ( SqlException sqle )
			{
				ErrorLog.getInstance().logError( sqle.ToString() );
				return ReportError.CouldNotOverwriteFile;
			}
			catch ( IOException ie )
			{
				ErrorLog.getInstance().logError( ie.ToString() );
				return ReportError.CouldNotOverwriteFile;
			}
            finally
            {
                // This also runs after the no-data path, which has already closed the writer.
                // Closing a StreamWriter a second time has no effect.
                if (objHTMLWriter != null)
                    objHTMLWriter.Close();
            }

			return ReportError.OK;
	    }







        #endregion

        #region CSV output
        /// <summary>
        /// "ja" must match exactly; any other ID, including "ja-JP", gets defaultEncoding. Code
        /// page 932 is Shift-JIS.
        /// </summary>
        public static Encoding GetEncodingForLang( string langID, Encoding defaultEncoding )
        {
            if (langID == "ja") return Encoding.GetEncoding(932); // Japanese
            else return defaultEncoding;
        }
        /// <summary>
        /// For "ja" this returns UTF-8. WriteCSV also passes UTF-8 as the default, so CSV files are
        /// UTF-8 for every language.
        /// </summary>
        public static Encoding GetEncodingForSelectedLang( string langID, Encoding defaultEncoding )
        {
            if (langID == "ja") return Encoding.UTF8;
            else return defaultEncoding;
        }
        /// <summary>
        /// These names match GetEncodingForLang when it is called with Encoding.Unicode (UTF-16) as
        /// the default, as the HTML writers do.
        /// </summary>
        private string GetXMLEncodingTypeForLang(string langID)
        {
            string encoding = "utf-16";

            if (langID == "ja") encoding = "Shift-JIS";

            return encoding;
        }

        public ReportError WriteCSV(string fileName)
		{
			if (fileName == null || fileName.Length == 0 || _dt == null)
				throw new ArgumentNullException();

            if (!SecurityCommon.ValidatePath(fileName, SecurityCommon.PathValidatorDirectories.AllSafeDataWriteDirectories)) throw new Exception("WriteCSV: Attempt to write to unsafe path: " + fileName);

			nullString = "";
			differenceSum = new Hashtable();
			markerUnits = new Hashtable();
			allMarkerUnits = new ArrayList();
			// lastCount and lastPrinterID are reset only by the CSV writer.
			lastCount = new Hashtable();
			lastPrinterID = new Hashtable();

			try
			{
                Encoding fileEncoding = GetEncodingForSelectedLang( _LangID, Encoding.UTF8 );
                // overwrite existing csv file
				objCSVWriter = new System.IO.StreamWriter(fileName, false, fileEncoding);
			}
            catch ( System.UnauthorizedAccessException  )
			{
				return ReportError.CouldNotOverwriteFile;
			}
            catch ( System.ArgumentException  )
            {
                return ReportError.CouldNotOverwriteFile;
            }
            catch ( System.IO.DirectoryNotFoundException  )
            {
                return ReportError.CouldNotOverwriteFile;
            }
            catch (System.IO.IOException  )
			{
				return ReportError.CouldNotOverwriteFile;
			}
            catch ( System.Security.SecurityException  )
            {
                return ReportError.CouldNotOverwriteFile;
            }


            WriteCSVHeader();

			// If no data return 'message of no data'
			if (_dt.Rows.Count == 0)
			{
				objCSVWriter.WriteLine(_LangObject.getString(_LangID, "SDE_NO_DATA_FOUND"));
				objCSVWriter.Close();
				return ReportError.OK;
			}
            WriteCSVColNames();
			foreach(DataRow dr in _dt.Rows)
			{
				WriteCSVRow( dr );
			}
			objCSVWriter.Close();
			return ReportError.OK;
		}
#endregion
    }
}
