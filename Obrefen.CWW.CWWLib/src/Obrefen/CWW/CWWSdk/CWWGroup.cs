using System;
using System.Collections;
using System.Data;
using Obrefen.Scheduler;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW.CWWSdk

{
	public class CWWGroup : CWWBase
	{
		public static int TOP_LEVEL_GROUP = -1;

		private int groupID;
		private string name;

		//Not part of the Database Object
		private CWWPrinter[] printers;
		private CWWGroup[] children;

		private string ownerName;
		private string ownerEmail;
		private string ownerPhone;
		private string ownerURL;
		private string ownerLocation;
		private string comment;
		private int parentGroupID;
		private string dynamicFilter;

		private enumUserSelection pollingSelection;
		private int pollingSettings;
		private long pollingIntervalMinutes;
		private enumUserSelection locationSyncSelection;
		private enumUserSelection historySelection;
		private int historySettings;
		private enumUserSelection assetMgrExportSched;
		private enumUserSelection assetMgrExportEvent;

		private BradaVia scheduler = null;
		private bool schedulerInitialized = false;
		private IntervalEnum pollingIntervalType;
		private DateTime pollingNextTime;

		private IntervalEnum historyIntervalType;
		private long historyInterval;
		private DateTime historyNextTime;

		public CWWGroup()
		{

		}

		public CWWGroup(string lang)
		{
			Lang = lang;
		}

		internal CWWGroup(GlobalSettings GS, LanguageDictionary lang, string langID, int groupID) : base(GS, lang, langID)
		{
			// Without CWWPro, the group is not loaded, and its fields keep their default values.
			if (GS.CWWPro)
			{
				LangObject = lang;
				this.groupID = groupID;
				Refresh();
			}
		}

		public void Refresh()
		{
			printers = null;

			GroupDB db = new GroupDB(GS.Dsn);
			using (var xR = db.getGroupByGroupID(groupID))
			{
				if (xR.Read())
				{
					// Name and comment come from Common rather than from the reader.
					name = Common.getGroupName(LangObject, Lang, groupID, false, GS);
					comment = Common.getGroupComment(LangObject, Lang, groupID, GS);
					ownerName = getDBString(xR, "g_ownerName");
					ownerEmail = getDBString(xR, "g_ownerEmail");
					ownerLocation = getDBString(xR, "g_ownerLocation");
					ownerPhone = getDBString(xR, "g_ownerPhone");
					ownerURL = getDBString(xR, "g_ownerURL");
					dynamicFilter = getDBString(xR, "g_filterInExpression");
					parentGroupID = getDBInt32(xR, "g_parentGroupID");
					
					pollingSelection = (enumUserSelection)getDBInt32(xR, "g_pollingSelection");
					
					pollingSettings = getDBInt32(xR, "g_pollingSettings");
					

					locationSyncSelection = (enumUserSelection)(getDBInt32(xR, "g_locationSyncSelection"));
					historySelection = (enumUserSelection)getDBInt32(xR, "g_historySelection");

					historySettings = getDBInt32(xR, "g_historySettings");

					assetMgrExportSched = (enumUserSelection)getDBInt32(xR, "g_assetMgrExportSched");

					assetMgrExportEvent = (enumUserSelection)getDBInt32(xR, "g_assetMgrExportEvent");
				}
				else
				{
					//new group
					ownerName = "";
					ownerEmail = "";
					ownerLocation =  "";
					ownerPhone = "";
					comment = "";
					ownerURL =  "";
					dynamicFilter = "";
					// -1 equals TOP_LEVEL_GROUP, so a new group starts at the top level.
					parentGroupID = -1;

					pollingSelection = enumUserSelection.UseParent;
					pollingSettings = 0;
					locationSyncSelection = enumUserSelection.UseParent;
					historySelection = enumUserSelection.UseParent;
					historySettings = 0;
					assetMgrExportSched = enumUserSelection.UseParent;
					assetMgrExportEvent = enumUserSelection.UseParent;
				}
			}
		}

		/// <summary>
		/// This runs only once per instance, because schedulerInitialized is never reset. Later
		/// changes in the scheduler are not seen.
		/// </summary>
		private void RefreshScheduler()
		{
			if (scheduler == null)
				scheduler = getScheduler();

			if (pollingSelection == enumUserSelection.UserEntered)
			{
				// The event name is the group ID plus a suffix, for example "12-GroupStatus".
				// SaveSettings must build the same name.
				string eventName = groupID.ToString() + "-GroupStatus";
				if (scheduler.EventExists(eventName))
				{
					scheduler.GetScheduleForEvent(eventName, ref pollingIntervalType, ref pollingIntervalMinutes, ref pollingNextTime);
				}
				else
				{
					// When there is no event, the defaults are Never, 0, and the current time.
					// These are what SaveSettings would use to create one.
					pollingIntervalType = IntervalEnum.Never;
					pollingIntervalMinutes = 0;
					pollingNextTime = DateTime.Now;
				}
			}
			else
			{
				//Set to default
				pollingIntervalType = IntervalEnum.Never;
				pollingIntervalMinutes = 0;
				pollingNextTime = DateTime.Now;
			}
		

			if (historySelection == enumUserSelection.UserEntered)
			{
				string eventName = groupID.ToString() + "-GroupStatistics";
				if (scheduler.EventExists(eventName))
				{
					scheduler.GetScheduleForEvent(eventName, ref historyIntervalType, ref historyInterval, ref historyNextTime);
				}
				else
				{
					historyIntervalType = IntervalEnum.Never;
					historyInterval = 0;
					historyNextTime = DateTime.Now;
				}
			}
			else
			{
				//Set to default
				historyIntervalType = IntervalEnum.Never;
				historyInterval = 0;
				historyNextTime = DateTime.Now;
			}

			schedulerInitialized = true;
		}

		public void SaveSettings()
		{
			if (IsPro)
			{
				Group grp = new Group(GS);
				grp.addorUpdateGroup(groupID, false, name, ownerName, ownerEmail, ownerPhone, ownerURL, ownerLocation, comment,
					(int)historySelection, historySettings, (int)locationSyncSelection, (int)assetMgrExportSched, (int)assetMgrExportEvent, false);

				GroupDB db = new GroupDB(GS.Dsn);
				// Polling settings are written in a separate call because addorUpdateGroup does
				// not take them.
				db.updateGroupPolling(groupID, pollingSettings, (int)pollingSelection);

				//now do scheduler if it is initialized
				if (schedulerInitialized)
				{
					//pollingPrinterStatus
					string eventName = groupID.ToString() + "-GroupStatus";
					if (pollingSelection == enumUserSelection.UserEntered)
					{
						if (scheduler.EventExists(eventName))
						{
							scheduler.SetScheduleForEvent(eventName, pollingIntervalType, pollingIntervalMinutes, pollingNextTime);
						}
						else
						{
							scheduler.AddEvent(eventName, 4, "Obrefen.CWW.CWWLib.SchedStatusGroup",
								"Obrefen.CWW.CWWLib", groupID.ToString(), pollingIntervalType, pollingIntervalMinutes, pollingNextTime.Year,
								pollingNextTime.Month, pollingNextTime.Day, pollingNextTime.Hour, pollingNextTime.Minute,
								true, 24 * 60, false, true);
						}
					}
					else
					{
						//remove scheduler event, if it exists
						if (scheduler.EventExists(eventName))
							scheduler.DeleteEvent(eventName);
					}

					//now do the history
					eventName = groupID.ToString() + "-GroupStatistics";
					if (historySelection == enumUserSelection.UserEntered)
					{
						if (scheduler.EventExists(eventName))
						{
							scheduler.SetScheduleForEvent(eventName, historyIntervalType, historyInterval, historyNextTime);
						}
						else
						{
							scheduler.AddEvent(eventName, 4, "Obrefen.CWW.CWWLib.SchedHistoryGroup",
								"Obrefen.CWW.CWWLib", groupID.ToString(), historyIntervalType, historyInterval, historyNextTime.Year,
								historyNextTime.Month, historyNextTime.Day, historyNextTime.Hour, historyNextTime.Minute,
								true, 24 * 60, false, true);
						}
					}
					else
					{
						//remove scheduler event, if it exists
						if (scheduler.EventExists(eventName))
							scheduler.DeleteEvent(eventName);
					}
				}
			}
		}

		public string Name
		{
			get { return name; }
			set
			{
				// Groups with an ID below 24 are default groups and cannot be renamed.
				if (groupID < 24)	//24 is customized
					throw new ArgumentException("Cannot set the name of a default group.");
				else
					name = value;
			}
		}
		public int GroupID
		{
			get { return groupID; }
			set
			{
				groupID = value;
				// Setting the ID reloads the group from the database, which discards any unsaved
				// edits.
				Refresh();
			}
		}

		public string OwnerName
		{
			get { return ownerName; }
			set { ownerName = value; }
		}

		public string OwnerEmail
		{
			get { return ownerEmail; }
			set { ownerEmail = value; }
		}

		public string OwnerPhone
		{
			get { return ownerPhone; }
			set { ownerPhone = value; }
		}

		public string OwnerURL
		{
			get { return ownerURL; }
			set { ownerURL = value; }
		}

		public string OwnerLocation
		{
			get { return ownerLocation; }
			set { ownerLocation = value; }
		}

		public string Comment
		{
			get { return comment; }
			set { comment = value; }
		}

		public int ParentGroupID
		{
			get { return parentGroupID; }
			set { parentGroupID = value; }
		}

		public CWWGroup Parent
		{
			get
			{
				// Each read builds a new group and queries the database again.
				if (parentGroupID != TOP_LEVEL_GROUP)
				{
					return new CWWGroup(GS, LangObject, Lang, parentGroupID);
				}
				else
					return null;
			}
			set
			{
				if (value == null)
					parentGroupID = TOP_LEVEL_GROUP;
				else
					parentGroupID = value.GroupID;
			}
		}

		public CWWGroup[] Children
		{
			get
			{
				// The first result is cached and is not cleared by Refresh.
				if (children == null)
				{
					GetAllChildren();
				}

				return children;
			}
		}

		public bool HasChildren
		{
			get
			{
				GroupDB db = new GroupDB(GS.Dsn);
				return db.ChildrenExist(groupID);
			}
		}

		private void GetAllChildren()
		{
			ArrayList arr = new ArrayList();

			GroupDB db = new GroupDB(GS.Dsn);
			using (var xR = db.getChildGroups(groupID))
			{
				while (xR.Read())
				{
					CWWGroup child = new CWWGroup(GS, LangObject, Lang, getDBInt32(xR, "g_groupID"));
					arr.Add(child);
				}
			}

			children = new CWWGroup[arr.Count];
			for(int i=0; i<arr.Count; i++)
				children[i] = (CWWGroup)arr[i];
		}

		public string PollingSelection
		{
			get { return pollingSelection.ToString(); }
			set
			{
				// Enum.Parse is case-sensitive and throws ArgumentException for an unknown name. A
				// numeric string is also accepted.
				pollingSelection = (enumUserSelection)
					Enum.Parse(enumUserSelection.Never.GetType(), value);
			}
		}

		public decimal PollingIntervalMinutes
		{
			get
			{
				// Loading the schedule before the first read or write matters. Otherwise a later
				// RefreshScheduler would overwrite a value set here with the scheduler's copy.
				if (!schedulerInitialized)
					RefreshScheduler();
				return Convert.ToDecimal(pollingIntervalMinutes);
			}
			set
			{
				if (!schedulerInitialized)
					RefreshScheduler();
				// Convert.ToInt64 rounds half to even, so 2.5 is stored as 2. Values outside the
				// long range throw OverflowException.
				pollingIntervalMinutes = Convert.ToInt64(value);
			}
		}

		// Custom Group Polling - Interval Usage Data
		public bool RetrieveDetailedUsageCounters
		{
			get
			{
				return (pollingSettings & 0x010) > 0;
			}
			set
			{
				pollingSettings = 2;					// defaults
				pollingSettings |= 8;					// defaults
				// This setter rebuilds pollingSettings from scratch rather than toggling one bit,
				// so any other bits loaded from the database are dropped. A value of true gives
				// 0x4000001A and false gives 0x4000000A.
				pollingSettings |= 0x40000000;			// If no bit is sent in, then it goes to ALL/DETAILED
				if (value)
				{
					pollingSettings |= 0x010;
				}
			}
		}

		public string LocationSyncSelection
		{
			get { return locationSyncSelection.ToString(); }
			set
			{
				locationSyncSelection = (enumUserSelection)
					Enum.Parse(enumUserSelection.Never.GetType(), value);
			}
		}

		public string HistorySelection
		{
			get { return historySelection.ToString(); }
			set
			{
				historySelection = (enumUserSelection)
					Enum.Parse(enumUserSelection.Never.GetType(), value);
			}
		}

		public string HistoryIntervalType
		{
			get
			{
				if (!schedulerInitialized)
					RefreshScheduler();
				return historyIntervalType.ToString();
			}
			set
			{
				if (!schedulerInitialized)
					RefreshScheduler();
				historyIntervalType = (IntervalEnum)
					Enum.Parse(IntervalEnum.Never.GetType(), value);
			}
		}

		public decimal HistoryInterval
		{
			get
			{
				if (!schedulerInitialized)
					RefreshScheduler();
				return Convert.ToDecimal(historyInterval);
			}
			set
			{
				if (!schedulerInitialized)
					RefreshScheduler();
				historyInterval = Convert.ToInt64(value);
			}
		}

		public DateTime HistoryNextTime
		{
			get
			{
				if (!schedulerInitialized)
					RefreshScheduler();
				return historyNextTime;
			}
			set
			{
				if (!schedulerInitialized)
					RefreshScheduler();
				historyNextTime = value;
			}
		}

		public CWWPrinter[] CWWPrinters
		{
			get
			{
				if (printers == null)
				{
					GetAllPrinters();
				}
				return printers;
			}
		}

		public int[] CWWPrinterIDs
		{
			get
			{
				return GetAllPrinterIDs();
			}
		}

		public bool CollectPageCountHistory
		{
			get
			{
				return (historySettings & 0x1) > 0;
			}
			set
			{
				if (!value)
					historySettings &= 0x2;
				else
					historySettings |= 0x1;
			}
		}

		public bool CollectAlertHistory
		{
			get
			{
				return (historySettings & 0x2) > 0;
			}
			set
			{
				if (!value)
					historySettings &= 0x1;
				else
					historySettings |= 0x2;
			}
		}


		private void GetAllPrinters()
		{

			IDataReader xR = getPrintersByGroupID(groupID);

			ArrayList arr = new ArrayList();
			while (xR.Read())
			{
				// The first column of the printer query is taken as the printer ID.
				CWWPrinter p = new CWWPrinter(GS, LangObject, xR.GetInt32(0));
				arr.Add(p);
			}

			xR.Close();

			printers = new CWWPrinter[arr.Count];
			for(int i=0; i<arr.Count; i++)
				printers[i] = (CWWPrinter)arr[i];
			
		}

		private int[] GetAllPrinterIDs()
		{
			IDataReader xR = getPrintersByGroupID(groupID);

			ArrayList arr = new ArrayList();
			while (xR.Read())
			{
				arr.Add(xR.GetInt32(0));
			}
			xR.Close();
			int[] toReturn = new int[arr.Count];
			for (int i = 0; i < arr.Count; i++)
				toReturn[i] = (int)arr[i];

			return toReturn;
		}

		private IDataReader getPrintersByGroupID(int iGrpID)
		{
			GroupDB db = new GroupDB(GS.Dsn);
			return db.getPrintersByGroupID(iGrpID);
		}

		public enumUserSelection AssetManagerExportSchedule
		{
			get
			{
				return assetMgrExportSched;
			}
			set
			{
				// Only UseSysDefault and Never are stored. Any other value is ignored without an
				// error, so the previous setting remains.
				if (value == enumUserSelection.UseSysDefault || value == enumUserSelection.Never)
					assetMgrExportSched = value;
			}
		}

		public enumUserSelection AssetManagerExportEvent
		{
			get
			{
				return assetMgrExportEvent;
			}
			set
			{
				// Only UseSysDefault and Never are stored. Any other value is ignored without an
				// error.
				if (value == enumUserSelection.UseSysDefault || value == enumUserSelection.Never)
					assetMgrExportEvent = value;
			}
		}
	}

}
