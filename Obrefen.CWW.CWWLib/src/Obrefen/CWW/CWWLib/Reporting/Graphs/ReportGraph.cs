using System;
using System.Data;
using System.Collections;
using System.Globalization;

using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Reporting.Graphs;
using Obrefen.CWW.CWWLib.Reporting.Graphs.Data;

namespace Obrefen.CWW.CWWLib.Reporting.Graphs
{
	/// <summary>
	/// Holds one graph report's settings and recipients, with static methods that load, save and
	/// delete it in the database.
	/// </summary>
	[Serializable()]
	public class ReportGraph
	{
		private Interval _interval;

		 
		private int _reportGraphId = 0;
		private GraphReportType _reportType = GraphReportType.ColorUsage;
		private ReportCategoryType _reportCategory = ReportCategoryType.Predefined;
		private GraphType _graphType = GraphType.Pie;
		private string _reportTypeText = "";

		private bool _isStacked = false;

		private int _height = 600;
		private int _width = 600;

		private PaletteType _paletteType = PaletteType.Saturated;

		private string _groups = "3";
		private string _reportName	= "";
		private string _comment		= "";

		private int _periodType	= 3;
		private int _periodSize	= 1;

		private DateTime _startDate	= DateTime.Now;
		private DateTime _endDate	= DateTime.Now;

		private int _emailSubjectType	= 0;
		private string _emailSubject	= "";

		private int _emailNoteType	= 0;
		private string _emailNote	= "";

		private string _culture = System.Threading.Thread.CurrentThread.CurrentCulture.Name;

		private ArrayList _recipients = new ArrayList();
		private bool _showValues	= false;

		private DateTime _displayDate = DateTime.Now;

		private bool _isNew = true;

		private XAxisDisplayType _display = XAxisDisplayType.Individual;

		public ReportGraph()
		{
			_interval = new Interval(null);
			KeepUnique = false;
		}

		public int ReportGraphID{get{return _reportGraphId;} set{_reportGraphId = value;}}
		public string ReportName {get{return _reportName;} set{_reportName = value;}}
		public GraphReportType ReportType{get{return _reportType;} set{_reportType = value;}}
		public string ReportTypeText {get{return _reportTypeText;} set{_reportTypeText = value;}}
		public ReportCategoryType ReportCategory{get{return _reportCategory;} set{_reportCategory = value;}}
		public GraphType GraphType{get{return _graphType;} set{_graphType = value;}}


		public string Groups {get{return _groups;} set{_groups = value;}}

		public int Height{get{return _height;} set{_height = value;}}
		public int Width {get{return _width;} set{_width = value;}}

		public PaletteType PaletteType {get{return _paletteType;} set{_paletteType = value;}}
		public bool IsStacked {get{return _isStacked;} set{_isStacked = value;}}


		public int PeriodType {get{return _periodType;} set{_periodType = value;}}
		/// <summary>
		/// This is a cast of PeriodType, so any stored integer converts even without a matching
		/// enum member.
		/// </summary>
		public TimeSpanType TimeSpanType {get{return (TimeSpanType) _periodType;}}

		public int PeriodSize {get{return _periodSize;} set{_periodSize = value;}}
		public DateTime StartDate	{get{return _startDate;}	set{_startDate = value;}}
		public DateTime EndDate		{get{return _endDate;}	set{_endDate = value;}}
				
		public int EmailSubjectType	{get{return _emailSubjectType;}set{_emailSubjectType = value;}}
		public string EmailSubject	{get{return _emailSubject;}	set{_emailSubject = value;}}

		public int EmailNoteType	{get{return _emailNoteType;}	set{_emailNoteType = value;}}
		public string EmailNote		{get{return _emailNote;}	set{_emailNote = value;}}

		/// <summary>
		/// Insert and Update read Count on this list, so it must not be set to null.
		/// </summary>
		public ArrayList Recipients	{get{return _recipients;}set{_recipients = value;}}
		public string Comment		{get{return _comment;}	set{_comment = value;}}
		/// <summary>
		/// Only a five-character culture name is applied to the interval; any other length falls
		/// back to the thread culture, though the given string is still stored and saved. A null
		/// value throws on Length.
		/// </summary>
		public string Culture {get{return _culture;} set{_culture = value; if (_culture.Length == 5) _interval.CultureInfo = new CultureInfo(_culture); else _interval.CultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture;}}
		public bool ShowValues		{get{return _showValues;}	set{_showValues = value;}}

		public DateTime DisplayDate	{get{return _displayDate;}	set{_displayDate = value;}}

		public bool IsNew {get{return _isNew;} set{_isNew = value;}}

		public Interval Interval {get{return _interval;} set{_interval = value;}}

		public XAxisDisplayType DisplayType {get{return _display;} set{_display = value;}}

		public bool KeepUnique {get; set;}	

		#region PopulateFromDB

		private static void PopulateRecipientFromDB(int reportGraphID, ReportGraph reportgraph)
		{
			ReportGraphRecipientsDB reportRecipientsDB = new ReportGraphRecipientsDB(GlobalSettings.getInstance().Dsn);
			using (IDataReader di = reportRecipientsDB.GetByGraphReportID(reportGraphID))
			{
				while (di.Read())
				{
					// Addresses are kept as strings in load order.
					reportgraph.Recipients.Add(Common.getDBString(di, "rgr_emailAddress"));	
				}
			}
		}

		public static void PopulateFromDB(int reportID, ReportCategoryType category, ReportGraph reportgraph)
		{
			// Both row IDs and predefined report types must be 1 or more.
			if (reportID < 1)  throw new ArgumentNullException();

			ReportGraphDB rgd = new ReportGraphDB(GlobalSettings.getInstance().Dsn);

			IDataReader di = null;

			// For named reports the argument is the row ID, and for predefined reports it is the
			// report type. Both are set before the read, so they survive when no row is found. Any
			// other category reads nothing but still loads recipients.
			switch(category)
			{
				case ReportCategoryType.Named:
					di = rgd.GetNamedReportByID(reportID);
					reportgraph.ReportGraphID = reportID;
					break;

				case ReportCategoryType.Predefined:
					di = rgd.GetPredefinedReportByType(reportID);
					reportgraph.ReportType = (GraphReportType) reportID;
					break;
			}//switch

			if (di != null)
			{
				using (di)
				{
					if (di.Read())
					{
						string culture = Common.getDBString(di, "rg_culture");
						// An empty or missing stored culture keeps the culture taken from the
						// current thread at construction.
						if (culture != null && culture.Length > 0)
						{
							reportgraph.Culture = culture;
						}

						// This replaces the requested ID with the stored row's ID. For predefined
						// reports, this is the ID the recipients are then loaded by.
						reportgraph.ReportGraphID = Common.getDBInt32(di, "rg_ID");
						reportgraph.ReportType = (GraphReportType) Common.getDBInt32(di, "rg_reportType");
						reportgraph.ReportName = Common.getDBString(di, "rg_reportName");
						reportgraph.ReportCategory = (ReportCategoryType) Common.getDBInt32(di, "rg_reportCategory");
						reportgraph.DisplayType = (XAxisDisplayType) Common.getDBInt32(di, "rg_axisType");
						reportgraph.GraphType = (GraphType) Common.getDBInt32(di, "rg_graphType");
						reportgraph.Groups = Common.getDBString(di, "rg_groups");
						reportgraph.IsStacked = Common.getDBBit(di, "rg_isStacked");
						reportgraph.Height = Common.getDBInt32(di, "rg_height");
						reportgraph.Width = Common.getDBInt32(di, "rg_width");

						reportgraph.Comment = Common.getDBString(di, "rg_comment");
						reportgraph.PeriodType = Common.getDBInt32(di, "rg_periodType");
						reportgraph.PeriodSize = Common.getDBInt32(di, "rg_periodSize");
						reportgraph.StartDate = Common.getDBDateTime(di, "rg_startDate");
						reportgraph.EndDate = Common.getDBDateTime(di, "rg_endDate");
						reportgraph.EmailSubjectType = Common.getDBInt32(di, "rg_emailSubjectType");
						reportgraph.EmailSubject = Common.getDBString(di, "rg_emailSubject");
						reportgraph.EmailNoteType = Common.getDBInt32(di, "rg_emailNoteType");
						reportgraph.EmailNote = Common.getDBString(di, "rg_emailNote");
						reportgraph.ShowValues = Common.getDBBit(di, "rg_showValues");

						reportgraph.PaletteType = (PaletteType) Common.getDBInt32(di, "rg_paletteType");
						// Only a successfully read row clears IsNew; an unmatched lookup leaves
						// the instance marked new.
						reportgraph.IsNew = false;
					}
				}
			}
			// Recipients are appended to the existing list, so populating the same instance twice
			// duplicates them. This runs even when no row was read, using whatever ReportGraphID
			// the instance holds then.
			PopulateRecipientFromDB(reportgraph.ReportGraphID, reportgraph);
		}

		#endregion

		#region Add/Delete/Save(Update)

		public static bool Delete(string dsn, int id)
		{
			// The scheduled run is keyed by the report ID plus this suffix and is removed before
			// the report row.
			SchedulerEvent ev = new SchedulerEvent(GlobalSettings.getInstance(), id + "-ReportGraphing");
			if (ev.Exists) ev.Delete();

			ReportGraphDB gdb = new ReportGraphDB(dsn);
			return gdb.Delete(id);
		}

		public static void Insert(ReportGraph reportGraph)
		{
			ReportGraphDB reportGraphDB = new ReportGraphDB(Common.getDSN());
			int ID = reportGraphDB.Insert
			(
				(int) reportGraph.ReportType, reportGraph.ReportName, (int) reportGraph.GraphType, reportGraph.Groups, (int) reportGraph.DisplayType,
				reportGraph.IsStacked, reportGraph.Height, reportGraph.Width, (int) reportGraph.PaletteType, reportGraph.PeriodType, reportGraph.PeriodSize,
				reportGraph.StartDate, reportGraph.EndDate, reportGraph.Comment,
				reportGraph.EmailSubjectType, reportGraph.EmailSubject, reportGraph.EmailNoteType,
				reportGraph.EmailNote, reportGraph.Culture, reportGraph.ShowValues
			);

			// The new ID must be set before the recipients are inserted, because they are keyed by
			// it.
			reportGraph.ReportGraphID = ID;
			reportGraph.IsNew = false;

			InsertRecipients(reportGraph);
		}

		private static void InsertRecipients(ReportGraph reportGraph)
		{
			ArrayList emails = reportGraph.Recipients;
			// With no recipients, no recipient data object is created.
			if (emails.Count > 0)
			{
				ReportGraphRecipientsDB dReportRecipients = new ReportGraphRecipientsDB(Common.getDSN());
				for (int i = 0; i < emails.Count; i++)
				{
					// Each entry is stored via ToString, so a null entry throws part way and
					// leaves earlier recipients inserted.
					dReportRecipients.Insert(reportGraph.ReportGraphID, emails[i].ToString());
				}
			}
		}

		private static void UpdateRecipients(ReportGraph reportGraph)
		{
			ReportGraphRecipientsDB dReportRecipients	= new ReportGraphRecipientsDB(Common.getDSN());
			// Recipients are replaced, not merged: all stored rows are removed first, so an empty
			// list leaves the report with none.
			dReportRecipients.DeleteByReportGraphID(reportGraph.ReportGraphID);

			ArrayList emails = reportGraph.Recipients;
			if (emails.Count > 0)
			{
				for (int i = 0; i < emails.Count; i++)
				{
					dReportRecipients.Insert(reportGraph.ReportGraphID, emails[i].ToString());
				}
			}
		}

		public static void Update(ReportGraph reportGraph)
		{
			ReportGraphDB reportGraphDB = new ReportGraphDB(Common.getDSN());
			int ID = reportGraphDB.Update(
				reportGraph.ReportGraphID, (int) reportGraph.ReportType, reportGraph.ReportName, 
				(int) reportGraph.GraphType, reportGraph.Groups, (int) reportGraph.DisplayType, reportGraph.IsStacked, 
				reportGraph.Height, reportGraph.Width, (int) reportGraph.PaletteType, reportGraph.PeriodType, reportGraph.PeriodSize,
				reportGraph.StartDate, reportGraph.EndDate, reportGraph.Comment, reportGraph.EmailSubjectType, 
				reportGraph.EmailSubject, reportGraph.EmailNoteType, reportGraph.EmailNote, reportGraph.Culture, reportGraph.ShowValues);
			UpdateRecipients(reportGraph);
		}

		#endregion


		//return graph with usage data
		public static Graph GetGraphs(ReportGraph reportGraph)
		{
			return Obrefen.CWW.CWWLib.Reporting.Graphs.Data.GraphDataSource.GetGraphSource(reportGraph);
		}

	}	//class ReportGraph
}	//namespace
