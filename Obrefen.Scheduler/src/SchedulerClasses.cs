using System;
using System.Xml;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

using Obrefen.CWW;
using Obrefen.CWW.logger;
using Obrefen.SchedulerDB;
using System.Net.Sockets;
using System.Configuration;
using MimeZo.SecurityProvider;

namespace Obrefen.Scheduler
{
    #region ScheduledEvent
    /// <summary>
    /// Class ScheduledEvent. Defines a schedule event as defined by the consolidated storage.
     /// </summary>
    [Serializable]
    public class ScheduledEvent
    {
        int eventID;
        string name;
        int poolID;
        string className;
        string assemblyName;
        long interval;	//interval between executions of this method
        IntervalEnum intervalType; //the unit of interval
        bool scheduledNext;	//if the module is in the schedule queue, this flag will be false
        string wakeupParam; //the parameter when the module this object contains is waken-up internally by Scheduler
        DateTime nextScheduledTime;
        bool invokeOnRestart; //whether the host app will wake up immediately after a restart. Note that if the host is restarted on its schedule, even if this is false, the event will be woken up.
        int timeoutMinutes;
        bool disabled;
		bool includeInSummary;   //whether to include in the Summary for execution
		bool includeInXDMSummary;
        bool runOnceWithoutSchedule; //one time run event, if next scheduled time is in future, do not run this event.

        private string userName;
        private string userDomain;
        private string userCodeword;
        int userCredentialID = -1;

        /// <summary>
        /// Not restored from storage; it is false whenever a new instance is created.
        /// </summary>
        bool running = false; //this has to be initialized every time the service starts.

		/// <summary>
		/// Instantiate new ScheduledEvent
		/// </summary>
        public ScheduledEvent() {}
	   
		/// <summary>
		/// To disable event
		/// </summary>
		public void TurnEventOff()
		{
			lock(this)
			{
				// Setting the unit to None keeps the next scheduled time unchanged, and this state
				// is persisted at once.
				intervalType = IntervalEnum.None;
				saveEvent();
			}
		}

        /// <summary>
        /// Gets or sets the value of IntervalType
        /// </summary>
        public IntervalEnum IntervalType 
        {
            get {return intervalType;}
			set {lock(this){intervalType = value;} }
        }
        /// <summary>
		/// Gets or sets the value of ScheduledNext
        /// </summary>
		public bool ScheduledNext 
        {
			get {return scheduledNext;}
			set {lock(this){scheduledNext = value;} }
        }
        /// <summary>
        /// Gets or sets the value of InvokeOnRestart
        /// </summary>
        public bool InvokeOnRestart 
        {
		    get {return invokeOnRestart;}
			set {lock(this){invokeOnRestart = value;} }
        }
        /// <summary>
        /// Gets or sets the value of NextSchedlueTime
        /// </summary>
        public DateTime NextScheduledTime 
        {
			get 
			{
				DateTime retTime = new DateTime();
				// The read is locked because a DateTime is wider than a single atomic read on
				// every platform, so a torn value is possible without it.
				lock(this)
				{
					retTime = nextScheduledTime;
				}
				return retTime;
			}			
			set {lock(this){nextScheduledTime = value;} }			
        }
        /// <summary>
        /// Gets or sets the value of Inerval
        /// </summary>
        public long Interval 
        {
            get {return interval;}
            set 
            {
                // Zero or a negative value is rejected because the schedule loops add the interval
                // until they pass the current time.
                if (value < 1)
                    throw new ArgumentOutOfRangeException("Interval",value,"Interval must be greater than 0");

                lock(this){interval = value;} 
            }
        }

        /// <summary>
        /// Gets or sets the value of ClassName
        /// </summary>
        public string ClassName 
        {
            get {return className;}
            set {lock(this){className = value;} }
        }

        /// <summary>
        /// Gets or sets the value of AssemblyName
        /// </summary>
        public string AssemblyName 
        {
            get {return assemblyName;}
            set {lock(this){assemblyName = value;} }
        }

		/// <summary>
		/// Gets or sets the value of Name
		/// </summary>
		public string Name 
		{
			get {return name;}
			set {lock(this){name = value;} }
		}

		/// <summary>
		/// Gets or sets the value of EventID
		/// </summary>
		public int EventID 
		{
			get {return eventID;}
			set {lock(this){eventID = value;} }
		}

		/// <summary>
		/// Gets or sets the value of PoolID
		/// </summary>
		public int PoolID 
		{
			get {return poolID;}
			set {lock(this){poolID = value;} }
		}

		/// <summary>
		/// Gets or sets the value of TimeoutMinutes
		/// </summary>
		public int TimeoutMinutes 
		{
			get {return timeoutMinutes;}
			set {lock(this){timeoutMinutes = value;} }
        }

        /// <summary>
        /// Gets or sets the value of WakeupParam
        /// </summary> 	
		public string WakeupParam 
        {
			get {return wakeupParam;}
			set {lock(this){wakeupParam = value;} } 	
        }

        /// <summary>
        /// Gets or sets the value of Disabled flag
        /// </summary> 
		 
		public bool Disabled 
        {
			get {return disabled;}
			set {lock(this){disabled = value;} } 	
        }

		public bool IncludeInSummary
		{
			get {return includeInSummary;}
			set {lock(this){includeInSummary = value;} }
		}
		
		public bool IncludeInXDMSummary
		{
			get {return includeInXDMSummary;}
			set {lock(this){includeInXDMSummary = value;} }
		}

		public bool RunOnceWithoutSchedule 
		{
			get {return runOnceWithoutSchedule;}
			set {lock(this){runOnceWithoutSchedule = value;} }
		}

        public int UserCredentialID
        {
		    get {return userCredentialID;}
			set {lock(this){userCredentialID = value;} }
        }

        public bool RunOutOfProc
        {
            // The event runs out of process only when a credential with an ID above zero is
            // attached. The default -1 keeps it in process.
            get { return userCredentialID > 0; }
        }

        public string UserName
        {
            get {return userName;}
            set {lock(this){userName = value;} }
        }
        public string UserDomain
        {
            get {return userDomain;}
            set {lock(this){userDomain = value;} }
        }
        public string UserCodeword
        {
            get {return userCodeword;}
            set {lock(this){userCodeword = value;} }
        }

        #region State Sensitive Methods
        /// <summary>
        /// Calculates the value of NextScheduledTime
        /// </summary>    
        /// <param name="verbose">Write verbose logging if <b>true</b></param>
        public void TimeChangeCalculateNextWakeTime(DateTime lastTime,bool verbose) 
        {

            DateTime currTime = DateTime.Now;

            //If the nextScheduledTime is in the past
            //Let CalculateNextWakeTime handle any exceptions
            if(nextScheduledTime < currTime)
            {
                return;
            }

            //if last time is closer to the current time
            //schedule is recalculated during the last sleep.cycle
            //no need to recalculate it here.

            TimeSpan elapsed;

            // Both spans are taken as absolute values, so this works whether the clock was moved
            // forward or back.
            if(lastTime > currTime)
                elapsed = lastTime - currTime;
            else
                elapsed = currTime - lastTime;

            TimeSpan schedInterval;

            if(lastTime > nextScheduledTime)
                schedInterval = lastTime - nextScheduledTime;
            else
                schedInterval = nextScheduledTime - lastTime;
                
            // If the clock moved by less than the gap between the last check and the scheduled
            // time, the schedule still fits and is kept.
            if (elapsed < schedInterval)
            {
                return;
            }


            DateTime newScheduledTime = currTime;
            lock(this)
            {
                // None and Once keep their stored time. A clock change does not move them.
                if(IntervalType == IntervalEnum.None)
                {
                    newScheduledTime = nextScheduledTime;	//set it to next scheduled time
                }
                else if (IntervalEnum.Once == intervalType)
                {
                    newScheduledTime = nextScheduledTime;
                }
                else if (IntervalEnum.Minutes == intervalType || IntervalEnum.SleepMinutes == intervalType)
                {
                    // For minute intervals the run is moved into the current minute, keeping only
                    // the seconds of the old schedule. Example: old time 14:05:30, now 09:12:10
                    // gives 09:12:30.
                    newScheduledTime = new DateTime(currTime.Year, currTime.Month, currTime.Day, currTime.Hour,currTime.Minute,nextScheduledTime.Second);
                }
                else if (IntervalEnum.Hourly == intervalType)
                {
                    // Steps back one interval at a time until the time is no later than now, then
                    // steps forward once. This yields the first run after now that keeps the same
                    // offset as the old schedule. Example: old 18:00, interval 2 hours, now 13:30
                    // gives 16:00, 14:00, 12:00, then forward to 14:00.
                    newScheduledTime = nextScheduledTime.AddHours(-1*interval);

                    while(newScheduledTime > currTime)
                    {
                        newScheduledTime = newScheduledTime.AddHours(-1*interval);
                    }
                    newScheduledTime = newScheduledTime.AddHours(interval);			

                }
                else if(IntervalEnum.Daily == intervalType)
                {
                    newScheduledTime = nextScheduledTime.AddDays(-1*interval);

                    while(newScheduledTime > currTime)
                    {
                        newScheduledTime = newScheduledTime.AddDays(-1*interval);
                    }

                    newScheduledTime = newScheduledTime.AddDays(interval);		
                }
                else if(IntervalEnum.Weekly == intervalType)
                {
                    newScheduledTime = nextScheduledTime.AddDays(-7*interval);

                    while(newScheduledTime > currTime)
                    {
                        newScheduledTime = newScheduledTime.AddDays(-7*interval);
                    }

                    newScheduledTime = newScheduledTime.AddDays(7*interval);						
                }
                else if(IntervalEnum.Monthly == intervalType)
                {
                    // Months are stepped through AddMonths so each step follows the calendar
                    // rather than a fixed number of days. The interval is cast to int because
                    // AddMonths takes an int.
                    newScheduledTime = nextScheduledTime.AddMonths(-1*(int)interval);

                    while(newScheduledTime > currTime)
                    {
                        newScheduledTime = newScheduledTime.AddMonths(-1*(int)interval);
                    }

                    newScheduledTime = newScheduledTime.AddMonths((int)interval);						
                }
                if(verbose)
                {
                    string logMsg = String.Format("Change next scheduled time\nEvent Name = {0}\nOld Time = {1}\nNewTime = {2}",Name,NextScheduledTime.ToString(),newScheduledTime.ToString());
                    XErrorLog.Initialize().LogInfoVerbose(name, logMsg);
                }
                nextScheduledTime = newScheduledTime;
                saveEvent();
            }
        }

        /// <summary>
        /// Calculates the value of NextScheduledTime
        /// </summary>    
        /// <param name="verbose">Write verbose logging if <b>true</b></param>
        public void CalculateNextWakeTime(bool verbose) 
        {
            lock(this)
            {
                // A run-once event whose time is still in the future keeps its schedule unchanged
                // and is not saved again.
                if (runOnceWithoutSchedule && (nextScheduledTime > System.DateTime.Now))
                    return;
                DateTime currTime = System.DateTime.Now;
                DateTime newScheduledTime = currTime;

                if(IntervalType == IntervalEnum.None)
                {
                    newScheduledTime = nextScheduledTime;	//set it to next scheduled time
                }
                else if (IntervalEnum.Once == intervalType)
                {
                    newScheduledTime = nextScheduledTime;
                }
                else if (IntervalEnum.Minutes == intervalType || IntervalEnum.SleepMinutes == intervalType)
                {
                    // Minute intervals count from now, not from the last scheduled time, so time
                    // spent while the event was late is not caught up.
                    newScheduledTime = newScheduledTime.AddMinutes((double)interval);
                }
                else if (IntervalEnum.Hourly == intervalType)
                {
                    // Adds the interval until the time is no longer in the past. Missed runs are
                    // skipped, not queued. Example: old 08:00, interval 3 hours, now 15:10 gives
                    // 11:00, 14:00, 17:00.
                    newScheduledTime = nextScheduledTime.AddHours((double)interval);

                    // This loop assumes interval is at least 1, as the Interval setter enforces. A
                    // zero value could reach this method only if the field is set without the
                    // setter.
                    while(newScheduledTime < currTime)
                    {
                        newScheduledTime = newScheduledTime.AddHours((double)interval);
                    }
                }
                else if(IntervalEnum.Daily == intervalType)
                {
                    newScheduledTime = nextScheduledTime.AddDays((double)interval);

                    while(newScheduledTime < currTime)
                    {
                        newScheduledTime = newScheduledTime.AddDays((double)interval);
                    }
                }
                else if(IntervalEnum.Weekly == intervalType)
                {
                    newScheduledTime = nextScheduledTime.AddDays(7*interval);

                    while(newScheduledTime < currTime)
                    {
                        newScheduledTime = newScheduledTime.AddDays(7*interval);
                    }

                }
                else if(IntervalEnum.Monthly == intervalType)
                {
                    newScheduledTime = nextScheduledTime.AddMonths((int)interval);

                    while(newScheduledTime < currTime)
                    {
                        newScheduledTime = newScheduledTime.AddMonths((int)interval);
                    }
                }
                if(verbose)
                {
                    string logMsg = String.Format("Change next scheduled time\nEvent Name = {0}\nOld Time = {1}\nNewTime = {2}",Name,NextScheduledTime.ToString(),newScheduledTime.ToString());
                    XErrorLog.Initialize().LogInfoVerbose("Obrefen Scheduler", logMsg);
                }
                nextScheduledTime = newScheduledTime;
            }
            // Saving runs outside the lock here, whereas TimeChangeCalculateNextWakeTime saves
            // inside it.
            saveEvent();
        }

        /// <summary>
        /// Update ScheduledEvent in database
        /// </summary> 
        public void UpdateEventInDB()
        {
            lock(this)
            {
                saveEvent();
            }
        }
				 
        private void saveEvent()
        {			
            // The event row and its credential link are written first. The user name, domain and
            // password are then read back from the database, so their in-memory values follow the
            // stored credential.
            DatabaseFactory.EventDB.Update(eventID,name,poolID,className,assemblyName,interval,(int)intervalType,nextScheduledTime,wakeupParam,invokeOnRestart,timeoutMinutes,disabled,includeInSummary,includeInXDMSummary);            
            DatabaseFactory.EventDB.UpdateUserCredential(eventID,userCredentialID);
            // A value of -1 means the event has no credential, and nothing is read back.
            if (userCredentialID != -1)
            {
                using (IDataReader reader = DatabaseFactory.EventDB.Get(eventID))
                {
                    if (reader.Read())
                    {
                        if (!reader.IsDBNull(reader.GetOrdinal("UserName")))
                            UserName = reader.GetString(reader.GetOrdinal("UserName"));
                        if (!reader.IsDBNull(reader.GetOrdinal("UserDomain")))
                            UserDomain = reader.GetString(reader.GetOrdinal("UserDomain"));
                        if (!reader.IsDBNull(reader.GetOrdinal("UserPasswd")))
                            UserCodeword = MimeZo.SecurityProvider.Secure.Crypt.decryptString(reader.GetString(reader.GetOrdinal("UserPasswd"))); ;
                    }
                }
            }
        }


        /// <summary>
        /// Gets or sets the value of Running.
        /// </summary>
        public bool IsRunning 
        {
            get {return running;}
            set {lock(this){running = value;} } 	
        }
        #endregion	
    }
    #endregion

	#region ScheduledEvents

	#region Collection class

	/// <summary>
	/// Collection class used in ScheduledEvents.
	/// </summary>
	public class ScheduledEvents : ArrayList
	{
        public ScheduledEvents() : base()
		{}

		/// <summary>
		/// Add new ScheduledEvent
		/// </summary>
		/// <param name="ev">Reference to new ScheduledEvent</param>
		/// <returns>true = success</returns>    	
		public new bool Add(ScheduledEvent ev)
		{
			lock(this.SyncRoot)
			{
				foreach(ScheduledEvent curEv in this)
				{
					if(curEv.EventID == ev.EventID)
					{
						return false;
					}
				}
				base.Add(ev);				
				return true;
			}
		}

		/// <summary>
		/// Equals Contains()
		/// </summary>
		public bool Contains(ScheduledEvent ev)
		{
			lock(this.SyncRoot)
			{
				return base.Contains(ev);
			}
		}

		/// <summary>
		/// Retrieve an event by its name
		/// </summary>
		/// <param name="eventName">Name of event</param>
		/// <returns>Reference to event found</returns>
		public ScheduledEvent GetEvent(string eventName)
		{
			lock(this.SyncRoot)
			{
				foreach(ScheduledEvent curEv in this)
				{
					if(eventName == curEv.Name)
					{ 
						return curEv;
					}
				}
				return null;
			}
		}

		/// <summary>
		/// Retrieve an event by its id
		/// </summary>
		/// <param name="eventID">ID of event</param>
		/// <returns>Reference to event found</returns>
		public ScheduledEvent GetEvent(int eventID)		
		{ 
			lock(this.SyncRoot)
			{
				foreach(ScheduledEvent curEv in this)
				{
					if(eventID == curEv.EventID)
					{ 
						return curEv;
					}
				}
				return null;
			}			
		}

		/// <summary>
		/// Retrieve events by its event name suffix
		/// </summary>
		/// <param name="eventSuffixName">Name suffix of events</param>
		/// <returns>Reference to ArrayList containing events found</returns>
		public ArrayList GetEvents(string eventSuffixName)
		{ 
			lock(this.SyncRoot)
			{
				ArrayList retList = new ArrayList();
				foreach(ScheduledEvent curEv in this)
				{
					// Name must not be null for any stored event, or this call throws.
					if(curEv.Name.EndsWith(eventSuffixName))
					{ 
						retList.Add(curEv);
					}
				}
				return retList; 
			}			
		}		

		/// <summary>
		/// Retrieve events by its event name prefix
		/// </summary>
		/// <param name="eventPrefixName">Name prefix of events</param>
		/// <returns>Reference to ArrayList containing events found</returns>
		public ArrayList GetEventsByPrefix(string eventPrefixName)
		{ 
			lock(this.SyncRoot)
			{
				ArrayList retList = new ArrayList();
				foreach(ScheduledEvent curEv in this)
				{
					if(curEv.Name.StartsWith(eventPrefixName))
					{ 
						retList.Add(curEv);
					}
				}
				return retList; 
			}			
		}

		/// <summary>
		/// Removes event from collection
		/// </summary>
		/// <param name="ev">Reference to ScheduledEvent to remove</param>
		public new void Remove(ScheduledEvent ev)
		{
			lock(this.SyncRoot)
			{
				base.Remove(ev);
			}
		}

		/// <summary>
		/// Removes all events from collection
		/// </summary>
		public override void Clear()
		{
			lock(this.SyncRoot)
			{
				base.Clear();
			}
		}
	}

	#endregion	
	#endregion

	/// <summary>
	/// Reads the scheduler settings from the application configuration. Elements that are absent
	/// keep their defaults, which is 30 for MinimumAvailableMemory.
	/// </summary>
	public class SchedulerSectionHandler : ConfigurationSection
	{
		private string m_startupStoredProcedure = string.Empty;
		private bool m_outOfProc;
		private int m_minimumAvailableMemory = 30;
		private List<Pool> m_poolList = new List<Pool>();

		protected override void DeserializeSection(XmlReader reader)
		{
			while (reader.Read())
			{				
				// Element names are matched wherever they appear in the section, whatever their
				// nesting. Values that do not parse throw and stop loading.
				switch (reader.Name)
				{
					case "StartupStoredProcedure":
                        m_startupStoredProcedure = reader.ReadString().Trim();
						break;
					case "OutOfProc":
                        m_outOfProc = Boolean.Parse(reader.ReadString().Trim());
						break;
					case "MinimumAvailableMemory":
						m_minimumAvailableMemory = int.Parse(reader.ReadString().Trim());
						break;
					case "Pool":
						// Each Pool is read through its own subtree reader so its PoolID, Name and
						// NumThreads do not collide with the section-level Name matching.
						XmlReader poolReader = reader.ReadSubtree();
							
							Pool pool = new Pool();

							while (poolReader.Read())
							{								
								switch (poolReader.Name)
								{
                                    case "PoolID":
                                        pool.PoolID = int.Parse(poolReader.ReadString().Trim()); ;
										break;
                                    case "Name":
                                        pool.Name = poolReader.ReadString().Trim();
										break;
                                    case "NumThreads":
                                        pool.NumThreads = Int32.Parse(poolReader.ReadString().Trim());
                                        break;
								}
							}

							this.m_poolList.Add(pool);

						poolReader.Close();

						break;
				}
			}
		}

		public static SchedulerSectionHandler Get(string sectionName)
		{
			// The configuration is read from the entry assembly's file, so the section name must
			// exist there. Otherwise GetSection returns null.
			return (SchedulerSectionHandler)ConfigurationManager.OpenExeConfiguration(System.Reflection.Assembly.GetEntryAssembly().Location).GetSection(sectionName);
		}

		public class Pool 
		{
			public int PoolID;
			public string Name = string.Empty;
			public int NumThreads;
		}

		public string StartupStoredProcedure
		{
			get { return m_startupStoredProcedure; }
			set { m_startupStoredProcedure = value; }
		}

		public bool OutOfProc
		{
			get { return m_outOfProc; }
			set { m_outOfProc = value; }
		}

		public int MinimumAvailableMemory
		{
			get { return m_minimumAvailableMemory; }
			set { m_minimumAvailableMemory = value; }
		}

		public List<Pool> PoolList
		{
			get { return m_poolList; }
			set { m_poolList = value; }
		}	

		/// <summary>
		/// An alternative XmlNode-based loader. Here every element is required, and a missing node
		/// throws NullReferenceException. Pools are added to the existing list, so calling it twice
		/// duplicates them.
		/// </summary>
		public object Create(object parent, object configContext, XmlNode section)
		{
			XmlNode node;
			node = section.SelectSingleNode("StartupStoredProcedure");
			m_startupStoredProcedure = node.InnerText.Trim();

			node = section.SelectSingleNode("OutOfProc");
			m_outOfProc = Boolean.Parse(node.InnerText.Trim());

			node = section.SelectSingleNode("MinimumAvailableMemory");
			m_minimumAvailableMemory = int.Parse(node.InnerText.Trim());
			
			XmlNodeList nodes;
			nodes = section.SelectNodes("PoolTable/Pool");

			foreach (XmlNode poolNode in nodes)
			{
				Pool pool = new Pool();

				node = poolNode.SelectSingleNode("PoolID");
				pool.PoolID = int.Parse(node.InnerText.Trim());

				node = poolNode.SelectSingleNode("Name");
				pool.Name = node.InnerText.Trim();

				node = poolNode.SelectSingleNode("NumThreads");
				pool.NumThreads = int.Parse(node.InnerText.Trim());

				m_poolList.Add(pool);
			}

			return this;
		}
	}
}
