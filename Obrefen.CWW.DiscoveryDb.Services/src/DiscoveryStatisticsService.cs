namespace Obrefen.CWW.DiscoveryDb.Services
{
	using System;
	using System.Data;
	using Obrefen.CWW.DiscoveryDb.Entities;
	using Obrefen.CWW.DiscoveryDb.Data;
	using Obrefen.CWW.DiscoveryDb.Data.Bases;
    using Obrefen.CWW.TalriraDiscoveryConst;

	/// <summary>
	/// Represents the DAL implementation of the <see cref="DiscoveryStatistics"/> class.
	/// </summary>
	[CLSCompliant(true)]
	public class DiscoveryStatisticsService  : DiscoveryStatisticsServiceBase
	{
        /// <summary>
        /// Method types from this value on belong to hidden discovery methods.
        /// </summary>
        private const int HiddenDiscoveryStartType = 10;

        ///<summary>
        /// Initializes a new instance of the <see cref="DiscoveryStatisticsService"/> class.
        ///</summary>
        public DiscoveryStatisticsService() : base() {}


        ///<summary>
        /// Saves an <see cref="DiscoveryStatistics"/> in the <see cref="ConnectionScope"/>
        ///</summary>
	    public override bool Insert(DiscoveryStatistics entity)
	    {
            // The name is filled in only when the caller left it empty and gave a method key. A
            // null StatisticsName is not equal to string.Empty and is saved as it is.
            if (entity.StatisticsName == string.Empty && entity.MethodPK != 0)
            {
                // Get the Method Name
                MethodSettings methodSettings = new MethodSettingsService().GetByPrimKey(entity.MethodPK);
                // A method key that finds no settings row still inserts the entity, with its name
                // left empty.
                if (methodSettings != null)
                {
                    if (string.Empty != methodSettings.MethodName)
                    {
                        entity.StatisticsName = methodSettings.MethodName;
                    }
                    else
                    {
                        // With no method name set, the enum name of the method type is used, so
                        // type 3 gives the E_DiscoveryType member whose value is 3. A type with no
                        // matching member gives its number as text, such as "3".
                        entity.StatisticsName = ((E_DiscoveryType)(methodSettings.MethodType)).ToString();
                    }
                }
                
            }
            return base.Insert(entity);
	    }

        /// <summary>
        /// Gets the latest discovery statistics of every method, hidden ones included.
        /// </summary>
        public TList<DiscoveryStatistics> GetAllHiddenAndCurrentStats()
        {
            TList<DiscoveryStatistics> discoveryStats = new TList<DiscoveryStatistics>();

            MethodSettingsService methodSettingsService = new MethodSettingsService();

            foreach (MethodSettings methodSettings in methodSettingsService.GetAll())
            {
                //Get Stat by method pk
                TList<DiscoveryStatistics> _discoveryStats = GetByMethodPK(methodSettings.PrimKey);

                // Sorting by PrimKey ascending puts the highest key last, and that row is taken as
                // the latest run. Sort is called before the null check below, so that check never
                // stops a null list from throwing here.
                _discoveryStats.Sort(new DiscoveryStatisticsComparer(DiscoveryStatisticsColumn.PrimKey));

                if (_discoveryStats != null && _discoveryStats.Count > 0)
                {   
                    //add the last stat
                    discoveryStats.Add(_discoveryStats[_discoveryStats.Count - 1]);
                }

            }

            return discoveryStats;
        }

        /// <summary>
        /// Gets the latest discovery statistics of each visible method only. The result has at most
        /// one row per method.
        /// </summary>
        public TList<DiscoveryStatistics> GetAllCurrentStats()
        {
            TList<DiscoveryStatistics> discoveryStats = new TList<DiscoveryStatistics>();

            MethodSettingsService methodSettingsService = new MethodSettingsService();

            foreach (MethodSettings methodSettings in methodSettingsService.GetAllVisibleMethods())
            {
                //Get Stat by method pk
                TList<DiscoveryStatistics> _discoveryStats = GetByMethodPK(methodSettings.PrimKey);

                // Same ascending PrimKey sort as in GetAllHiddenAndCurrentStats. The last element
                // is the latest run, and methods that have no rows add nothing.
                _discoveryStats.Sort(new DiscoveryStatisticsComparer(DiscoveryStatisticsColumn.PrimKey));

                if (_discoveryStats != null && _discoveryStats.Count > 0)
                {   
                    //add the last stat
                    discoveryStats.Add(_discoveryStats[_discoveryStats.Count - 1]);
                }
                
            }

            return discoveryStats;
        }

        /// <summary>
        /// Used on launch to see if Discovery Has have a chance to run at all.
        /// </summary>
        /// <returns></returns>
        public bool HasDiscoveryEverRun()
        {
            const string query = "SELECT count(1) FROM DiscoveryStatistics WHERE StartDate IS NOT NULL";

            object result = ConnectionScope.Current.DataProvider.ExecuteScalar(CommandType.Text, query);

            if (result == null) return false;

            // Only a boxed int counts as a hit. A provider that returns count(1) as another
            // numeric type makes this return false.
            return (result is int && (int)result > 0);
        }

        /// <summary>
        /// Gets DiscoveryStatistics with the given name.
        /// </summary>
        /// <returns></returns>
        public TList<DiscoveryStatistics> GetByStatisticsName(string statisticsName)
        {
            DiscoveryStatisticsParameterBuilder filters = new DiscoveryStatisticsParameterBuilder();
            filters.AppendEquals(DiscoveryStatisticsColumn.StatisticsName, statisticsName);
            SqlFilterParameterCollection parameters = filters.GetParameters();
 
            return Find(parameters);
        }

        /// <summary>
        /// Gets all DiscoveryStatistics that is currently running.
        /// </summary>
        /// <returns></returns>
        public TList<DiscoveryStatistics> GetAllRunningStatistics()
        {
            DiscoveryStatisticsParameterBuilder filters = new DiscoveryStatisticsParameterBuilder();
            // The flag is matched against the text "true", and the parameter builder turns that
            // into the column's value.
            filters.AppendEquals(DiscoveryStatisticsColumn.IsRunning, "true");
            SqlFilterParameterCollection parameters = filters.GetParameters();
 
            return Find(parameters);
        }

        /// <summary>
        /// Gets all DiscoveryStatistics that is currently queued.
        /// </summary>
        /// <returns></returns>
        public TList<DiscoveryStatistics> GetAllQueuedStatistics(int queuedstatus)
        {
            DiscoveryStatisticsParameterBuilder filters = new DiscoveryStatisticsParameterBuilder();
            // The status is matched as text made from the int.
            filters.AppendEquals(DiscoveryStatisticsColumn.StatusCode, queuedstatus.ToString());
            SqlFilterParameterCollection parameters = filters.GetParameters();

            return Find(parameters);
        }
        
        /// <summary>
        /// Gets the latest non-empty end date of the given method.
        /// </summary>
        /// <returns></returns>
        public System.DateTime GetLastRunEndDate(int methodPk)
        {
            // methodPk is an int and is added to the SQL as digits, so the text can only change by
            // the number.
            string sql = @"SELECT EndDate
                             FROM DiscoveryStatistics
                             WHERE MethodPK = " + methodPk;
            // The order is descending, so the first row read holds the latest non-null EndDate.
            // When no row matches, the result is DateTime.MinValue.
            sql = sql + @"  AND EndDate is not null ORDER BY EndDate DESC";
            
            NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;

            DateTime latestDateTime = DateTime.MinValue;
            using (IDataReader reader = dataProvider.ExecuteReader(CommandType.Text, sql))
            {
                if (reader.Read())
                {
                    // The query already excludes nulls, and this DBNull check also covers a null
                    // end date.
                    latestDateTime = System.Convert.IsDBNull(reader["EndDate"]) ? DateTime.MinValue : (DateTime)reader["EndDate"];
                }
            }
            return latestDateTime;
        }
        
    	/// <summary>
        /// Gets true if a method is Queued.
        /// </summary>
        /// <returns></returns>
        public bool IsQueued(int methodPk, int statusCode)
    	{
            bool isQueued; 

            // Any row with both this method and this status counts, so the answer is true no
            // matter how many rows exist.
            string strSql = "SELECT StatusCode FROM DiscoveryStatistics WHERE MethodPk =" + methodPk;
            strSql = strSql + " AND StatusCode =" + statusCode;


            using (IDataReader reader = ConnectionScope.Current.DataProvider.ExecuteReader(CommandType.Text, strSql))
            {
                if (reader.Read())
                {
                    isQueued = true;
                }
                else
                {
                    isQueued = false;
                }
            }

            return isQueued;
    	}

        /// <summary>
        /// Sets all running entries to notRunning
        /// </summary>
        public void ClearRunning()
        {
            string updateSql = @"UPDATE DiscoveryStatistics
                            SET
                            IsRunning = 0,
                            EndDate = " + SqlUtil.Encode(DateTime.Now.ToString());
            // Rows that were running are marked with status 2 and given an end date.
            updateSql += ", StatusCode = 2";
            updateSql += " WHERE IsRunning = 1";
            NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
            dataProvider.ExecuteNonQuery(CommandType.Text, updateSql);

            // A second pass gives rows with status 5 the same status 2 and end date. Running rows
            // are cleared first, so a row matching both passes gets its EndDate set twice.
            updateSql = @"UPDATE DiscoveryStatistics
                            SET
                            StatusCode = 2,
                            EndDate = " + SqlUtil.Encode(DateTime.Now.ToString());
            updateSql += " WHERE StatusCode = 5";
            dataProvider.ExecuteNonQuery(CommandType.Text, updateSql);
        }

        /// <summary>
        /// Sets Stopping Status to the running statistics of the method with the given name.
        /// </summary>
        public void SetStoppingStatus(string methodName, int stoppingStatus)
        {            
            TList<DiscoveryStatistics> discoStatRunningList = GetAllRunningStatistics();

            if (discoStatRunningList == null || discoStatRunningList.Count == 0)
            {
                return;
            }

            foreach (DiscoveryStatistics discoStat in discoStatRunningList)
            {
                // DeepLoad fills MethodPKSource, and the name comparison below needs it. Each
                // running row costs one more load.
                DeepLoad(discoStat);

                // The name match is exact and case-sensitive. Every running row of a matching
                // method gets the status.
                if (discoStat.MethodPKSource.MethodName == methodName)
                {
                    discoStat.StatusCode = stoppingStatus;
                    Update(discoStat);
                }
            }
        }

        /// <summary>
        /// Gets true or false if a method is currently running.
        /// </summary>
        /// <returns></returns>
        public bool IsMethodRunning(int methodPk)
        {

            bool isRunning; 

            string strSql = "SELECT IsRunning FROM DiscoveryStatistics WHERE MethodPk =" + methodPk;
            strSql = strSql + " AND IsRunning = 1";


            using (IDataReader reader = ConnectionScope.Current.DataProvider.ExecuteReader(CommandType.Text, strSql))
            {
                if (reader.Read())
                {
                    isRunning = true;
                }
                else
                {
                    isRunning = false;
                }
            }

            return isRunning;
        }

        /// <summary>
        /// Gets the latest end date of the statistics rows.
        /// </summary>
        public System.DateTime GetLatestDiscoveryDate()
        {
           // Rows with no EndDate are skipped and the sort is descending, so the first row read
           // holds the latest end date.
           const string sql = @"SELECT    EndDate
                                    FROM DiscoveryStatistics
                             WHERE EndDate is not null ORDER BY EndDate DESC";
            
            NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;

            DateTime latestDateTime = DateTime.MinValue;
            using (IDataReader reader = dataProvider.ExecuteReader(CommandType.Text, sql))
            {
                if (reader.Read())
                {
                    latestDateTime = System.Convert.IsDBNull(reader["EndDate"]) ? DateTime.MinValue : (DateTime)reader["EndDate"];
                }
            }
            return latestDateTime;
        }

        /// <summary>
        /// Clears the Queued Status.
        /// </summary>
        public void ClearQueued(int[] methodPks, int queuedStatusCode, int userAbortedStatusCode)
        {
            // A null array throws here. Each method's rows are loaded and checked one method at a
            // time.
            foreach (int methodPk in methodPks)
            {
                //For each methodPk, look for statistic records that a need to be aborted
                foreach (DiscoveryStatistics discoStat in GetByMethodPK(methodPk))
                {
                    //If statistic is queued - clear the queue
                    if (discoStat.StatusCode == queuedStatusCode)
                    {
                        discoStat.StatusCode = userAbortedStatusCode;
                        Update(discoStat);
                    }
                }
            }
        }

        /// <summary>
        /// Clears the Hidden & Visible Queued Status.
        /// </summary>
        public void ClearVisibleAndHiddenQueued(int queuedStatusCode, int userAbortedStatusCode)
        {         
            TList<DiscoveryStatistics> discoStatQueuedList = GetAllQueuedStatistics(queuedStatusCode);

            if (discoStatQueuedList != null)
            {
                foreach (DiscoveryStatistics discoStat in discoStatQueuedList)
                {
                    // Queued rows of every method are marked aborted, hidden ones included.
                    discoStat.StatusCode = userAbortedStatusCode;
                    Update(discoStat);
                }
            }

        }


        /// <summary>
        /// Clears the Visible Queued Status.
        /// </summary>
        public void ClearVisibleQueued(int queuedStatusCode, int userAbortedStatusCode)
        {
            TList<DiscoveryStatistics> discoStatQueuedList = GetAllQueuedStatistics(queuedStatusCode);

            if (discoStatQueuedList != null)
            {
                foreach (DiscoveryStatistics discoStat in discoStatQueuedList)
                {
                    DeepLoad(discoStat);

                    // Method types below HiddenDiscoveryStartType are visible, so only visible
                    // queued rows are aborted and hidden ones stay queued.
                    if (discoStat.MethodPKSource.MethodType < HiddenDiscoveryStartType)
                    {
                        discoStat.StatusCode = userAbortedStatusCode;
                        Update(discoStat);
                    }
                }
            }

        }


        /// <summary>
        /// Checks if any non-hidden discovery method is queued. 
        /// </summary>
        /// <returns>Returns true if any discovery is Queued</returns>
        public bool IsAnyVisibleDiscoveryQueued(int queuedstatus)
        {
            TList<DiscoveryStatistics> visibleDiscoveryStatistics = this.GetAllQueuedStatistics(queuedstatus);

            if (visibleDiscoveryStatistics == null || visibleDiscoveryStatistics.Count == 0)
            {
                return false;
            }

            foreach (DiscoveryStatistics discoStat in visibleDiscoveryStatistics)
            {
                DeepLoad(discoStat);
                // The method returns on the first visible method found. When only hidden methods
                // are queued, it goes through all of them and returns false.
                if (discoStat.MethodPKSource.MethodType < HiddenDiscoveryStartType)
                {
                    //found one
                    return true;
                }
            }

            //only hidden discovery is Queued return false.
            return false;
        }

        /// <summary>
        /// Checks if any discovery method, hidden or not, is queued. 
        /// </summary>
        /// <returns>Returns true if any discovery is Queued</returns>
        public bool IsAnyVisibleOrHiddenDiscoveryQueued(int queuedStatus)
        {
            TList<DiscoveryStatistics> visibleOrHiddenDiscoveryStatistics = this.GetAllQueuedStatistics(queuedStatus);

            if (visibleOrHiddenDiscoveryStatistics == null || visibleOrHiddenDiscoveryStatistics.Count == 0)
            {
                return false;
            }

            // Any queued row counts, whatever its method type.
            return true;
        }

        /// <summary>
        /// Checks if any non-hidden discovery method is running.
        /// </summary>
        /// <returns>Returns true if any non-hidden discovery is running</returns>
        public virtual bool IsAnyVisibleDiscoveryRunning()
        {
            TList<DiscoveryStatistics> discoStats = GetAllRunningStatistics();

            if (discoStats == null || discoStats.Count == 0)
            {
                //nothing is running
                return false;
            }

            foreach (DiscoveryStatistics discoStat in discoStats)
            {
                DeepLoad(discoStat);
                // One visible running method is enough to return true. The hidden methods start at
                // type 10.
                if (discoStat.MethodPKSource.MethodType < HiddenDiscoveryStartType)
                {
                    return true;
                }
            }

            //Just Hidden method is running.
            return false;
        }

        /// <summary>
        /// Gets DiscoveryStatistics that is currently running.
        /// </summary>
        /// <returns></returns>
        public TList<DiscoveryStatistics> GetRunningStatistics(int methodPk)
        {
            DiscoveryStatisticsParameterBuilder filters = new DiscoveryStatisticsParameterBuilder();
            filters.AppendEquals(DiscoveryStatisticsColumn.MethodPK, methodPk.ToString());
            // Both filters must match: the given method and the running flag.
            filters.AppendEquals(DiscoveryStatisticsColumn.IsRunning, "true");
            SqlFilterParameterCollection parameters = filters.GetParameters();

            return Find(parameters);
        }

        /// <summary>
        /// changes max statistics history count and removes extra counts to save space.
        /// </summary>
        public void MaxStatisticsHistoryCountChange(int[] methodPks, int maxOccurances)
        {
            foreach (int methodPk in methodPks)
            {
                // Each method is trimmed on its own, so every method keeps up to maxOccurances
                // rows.
                TList<DiscoveryStatistics> discoStatList = GetStatistics(methodPk);

                if (discoStatList.Count > maxOccurances)
                {
                    // Rows come from GetStatistics, newest primary key first, so indexes from
                    // maxOccurances upward are the oldest rows. With 7 rows and maxOccurances 5,
                    // the rows at indexes 5 and 6 are deleted and the 5 newest stay. Zero deletes
                    // every row of the method; a negative value makes the first Delete read index
                    // -1 and throw.
                    for (int i = maxOccurances; i < discoStatList.Count; i++)
                    {
                        Delete(discoStatList[i]);
                    }
                }
            }

        }

        /// <summary>
        /// Gets the DiscoveryStatistics and sorts them by primary key in descending order.
        /// </summary>
        public TList<DiscoveryStatistics> GetStatistics(int methodPk)
        {
            TList<DiscoveryStatistics>  discoStatList = GetByMethodPK(methodPk);

            // The property is found by its name, so renaming PrimKey on DiscoveryStatistics leaves
            // pd null here.
            System.ComponentModel.PropertyDescriptor pd = System.ComponentModel.TypeDescriptor.GetProperties(typeof(DiscoveryStatistics)).Find("PrimKey", true);
            // ApplySort orders the list in place by the PrimKey property. The trimming in
            // MaxStatisticsHistoryCountChange counts on this descending order to keep the newest
            // rows.
            discoStatList.ApplySort(pd, System.ComponentModel.ListSortDirection.Descending);
     
            return discoStatList;

        }
	}
}
