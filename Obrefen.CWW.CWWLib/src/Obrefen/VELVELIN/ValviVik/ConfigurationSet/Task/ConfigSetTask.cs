using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Generic;

using System.Data.SqlTypes;
using Obrefen.CWW.CWWLib.ConfigurationSet.Security;
using Obrefen.CWW.Discovery.ConfigSet;


namespace Obrefen.CWW.CWWLib.ConfigurationSet.Task
{
	[Serializable()]	
	public class ConfigSetTask : ConfigSetTaskBase
	{
        /// <summary>
        /// The kinds of task cst_type holds: an audit check (1), an apply (2), both (3), a reboot of the devices
        /// (4, as the reports read it), a report run (5) and the printing of an information page (6).
        /// </summary>
        public enum CONFIGURATION_TYPE
        {
            AUDIT = 1,
            APPLY = 2,
            AUDIT_APPLY = 3,
            REBOOT = 4,
            REPORTS = 5,
            INFORMATION_PAGE = 6,
        }

        private List<ConfigSetTaskGroup> _Groups;

        private DateTime _ScheduledTime;
        private DateTime _StartTime;
        private DateTime _EndTime;
        private int _Status;
        private SNMPConfig _SNMPAccess;
        private AdminAccess _AdminAccess;
        private CommunicationSystem mCommunicationSystem;


		public bool IsAuditCheckTask()
		{
            if (cst_type == 1 || cst_type == 3)
				return true;
			else
				return false;
		}
		public bool IsApplyTask()
		{
            if (cst_type == 2 || cst_type == 3)
				return true;
			else
				return false;
		}
		public bool IsApplyOnlyTask()
		{
            if (cst_type == 2)
                return true;
			else
				return false;
		}
		public string TaskName
		{
			get { return this._cst_name; }
		}
		public List<ConfigSetTaskGroup> Groups
		{
		    get { return _Groups; }
			set { _Groups = value; }
		}
		public DateTime ScheduledTime
		{
			get
			{
                // Loads the schedule only once, and only while the field still holds the
                // SqlDateTime.MinValue sentinel set by the constructors. If the event row is
                // missing or its time is null, the sentinel stays in place and every later read
                // queries the database again.
                if (_cst_id > 0 && _ScheduledTime == SqlDateTime.MinValue.Value)
				{
                    using (SqlCommand cmd = new SqlCommand("select e_eventID,e_eventName,e_nextScheduledTime from event where e_eventName = @e_eventName", new SqlConnection(Common.getDSN())))
                    {
					cmd.CommandType = CommandType.Text;
                    // The scheduler event is found by name, "ConfigSetApply-" followed by the task
                    // id. For example, task 42 maps to event "ConfigSetApply-42". GetDateScheduled
                    // builds the same name, so the two must be changed together.
                    cmd.Parameters.Add("@e_eventName", System.Data.SqlDbType.NVarChar).Value = "ConfigSetApply-" + _cst_id;
                    cmd.Connection.Open();
                    SqlDataReader rdr = cmd.ExecuteReader();
                    
                    if (rdr.Read())
                    {

                        if (rdr["e_nextScheduledTime"] != System.DBNull.Value)
                        {
                            _ScheduledTime = (DateTime)rdr["e_nextScheduledTime"];
                        }
                    }
                    rdr.Close();
                    cmd.Connection.Close();
                    }
				}
                return _ScheduledTime;
			}
			set { _ScheduledTime = value; }
		}
		public DateTime StartTime
		{
			get 
			{
                // Unlike ScheduledTime, this getter has no cache check and queries the database on
                // every read for a saved task. A value assigned through the setter is replaced
                // whenever the row holds a non-null start time.
                if (_cst_id > 0)
                {
                    using (SqlCommand cmd = new SqlCommand("select cst_startTime from configSetTasks where cst_id = @cst_id", new SqlConnection(Common.getDSN())))
                    {
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.Add("@cst_id", System.Data.SqlDbType.NVarChar).Value = _cst_id;
                    cmd.Connection.Open();
                    SqlDataReader rdr = cmd.ExecuteReader();
                    if (rdr.Read())
                    {
                        if (rdr["cst_startTime"] != System.DBNull.Value)
                        {
                            _StartTime =  (System.DateTime)rdr["cst_startTime"];
                        }
                    }
                    rdr.Close();
                    cmd.Connection.Close();
                    }
                }
                return _StartTime; 
            }
			set { _StartTime = value; }
		}
		public DateTime EndTime
		{
			get 
            {
                // Queries the database on every read, just like StartTime. A null cst_endTime
                // leaves the previous field value in place, which starts out as
                // SqlDateTime.MinValue.
                if (_cst_id > 0)
                {
                    using (SqlCommand cmd = new SqlCommand("select cst_endTime from configSetTasks where cst_id = @cst_id", new SqlConnection(Common.getDSN())))
                    {
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.Add("@cst_id", System.Data.SqlDbType.NVarChar).Value = _cst_id;
                    cmd.Connection.Open();
                    SqlDataReader rdr = cmd.ExecuteReader();
                    if (rdr.Read())
                    {
                        if (rdr["cst_endTime"] != System.DBNull.Value)
                        {
                            _EndTime = (System.DateTime)rdr["cst_endTime"];
                        }
                    }
                    rdr.Close();
                    cmd.Connection.Close();
                    }
                }
                return _EndTime;
            }
			set { _EndTime = value; }
		}
		public int Status
		{

			get
			{
                // Int32.MinValue is the "not loaded" sentinel set by both constructors. If the row
                // is missing, or the stored value fails validation, it stays at MinValue and the
                // next read loads it again.
                if(_Status == int.MinValue)
                LoadTaskStatus();
			    return _Status;
			}

			set { _Status = value; }
		}
		public SNMPConfig SNMPAccess
		{
			get
			{
                if (_SNMPAccess == null)
				{
                    // When no id exists yet, a fresh Guid is assigned to the task field. Save must
                    // then persist the task row, not only the SNMP settings, or the link between
                    // the two is lost.
                    if (_cst_snmpAccessID == Guid.Empty)
                        _cst_snmpAccessID = Guid.NewGuid();

                    _SNMPAccess = new SNMPConfig(_cst_snmpAccessID, mCommunicationSystem );
				}

			    return _SNMPAccess;
			}

            set { _SNMPAccess = value; }
		}
		public AdminAccess AdminAccess
		{
			get
			{
                if (_AdminAccess == null)
				{
                    // Uses the same lazy Guid assignment as SNMPAccess. Reading this property on
                    // an unsaved task changes _cst_adminAccessID.
                    if (_cst_adminAccessID == Guid.Empty)
                        _cst_adminAccessID = Guid.NewGuid();

                    _AdminAccess = new AdminAccess(_cst_adminAccessID,mCommunicationSystem);
				}
                return _AdminAccess;
			}

            set { _AdminAccess = value; }
		}



        /// <summary>
        /// Method to get the unique list of ALL printers being managed by the groups in this task right now.
        /// Currently, this is the list of printers for display in the Audit task result. This should not be used
        /// for the Apply task because the groups may have changed since the Audit task and we ned to ensure we
        /// only modify the printers that existed as of the Audit task.
        /// </summary>
        public System.Collections.Hashtable GetPrinterListFromGroups
		{
            get
			{
                // Keys and values are both the printer id, so each printer appears once even when
                // it belongs to several groups.
                System.Collections.Hashtable groupprinters = new System.Collections.Hashtable();
                groupprinters.Clear();
                GroupDB g = new GroupDB(Common.getDSN());
                

                //create a dictionary key by printerid.....      Only Unique Printer
                //for each item in the group table
                foreach (ConfigSetTaskGroup configsettaskgroup in ConfigSetTaskGroup.GetListByConfigSetTaskID(_cst_id))
				{
                    using (System.Data.IDataReader dr = g.getPrintersByGroupID((int)configsettaskgroup.GroupID))
                    {
					while (dr.Read())
					{
						// A row with a null printer id is stored under -1. Several such rows
						// collapse into that single entry.
						int printerid=-1;
                        if (dr["gmpid_printerID"] != System.DBNull.Value)
                            printerid = (int)dr["gmpid_printerID"];

                        //see if this printer is already in the hash table
                        if (!groupprinters.ContainsKey(printerid))
                            groupprinters.Add(printerid, printerid);

					}
                    }
				}

				return groupprinters; // return HasTable object with unique printer list
			}
		}

		public bool TaskExists
		{
			get {
				// -1 is the id of a task that has not been saved yet. The second constructor
				// passes -1 when it is called for a new task.
				if (_cst_id == -1)
					return false;
				else
					return true;
			}
		}



		public ConfigSetTask(CommunicationSystem comm)
		{
			_Groups = new List<ConfigSetTaskGroup>();
			// The minimum SQL datetime serves as the "no value" marker, so the times stay within
			// the range SQL Server accepts.
			_ScheduledTime = SqlDateTime.MinValue.Value;
			_StartTime = SqlDateTime.MinValue.Value;
			_EndTime = SqlDateTime.MinValue.Value;
			_Status = Int32.MinValue;

			_SNMPAccess = null;
			_AdminAccess = null;
			ConfigTaskStatus = null;
            mCommunicationSystem = comm;
		}
		public ConfigSetTask(int configsetTaskID, CommunicationSystem comm)
			: base(configsetTaskID)
		{
			_Groups = new List<ConfigSetTaskGroup>();
			_ScheduledTime = SqlDateTime.MinValue.Value;
			_StartTime = SqlDateTime.MinValue.Value;
			_EndTime = SqlDateTime.MinValue.Value;
            _Status = Int32.MinValue;

			_SNMPAccess = null;
			_AdminAccess = null;
			ConfigTaskStatus = null;
            mCommunicationSystem = comm;
            // Only a new task, one created with id -1, gets an automatic subject. This flag is set
            // before LoadFromDB runs.
            if (configsetTaskID == -1)
                _cst_automaticSubject = true;

            LoadFromDB();
		}

		public override void Save()
		{
			// A task order of -1 means unassigned. Max+1 is taken before base.Save so that the
			// order value gets persisted.
			if (cst_taskorder == -1)
				_cst_taskorder = getNewOrderTask();

			base.Save();

			// The group links, SNMP settings and admin settings are saved only after base.Save has
			// produced a positive id, because the group rows point to that id.
			if (_cst_id > 0)
			{
				// remove existing task groups and save all in memory
                ConfigSetTaskGroup.DeleteByConfigSetTaskID(_cst_id);

                foreach(ConfigSetTaskGroup t in this._Groups)
                {
                    t.ConfigSetTaskID = this.cst_id ;
                    t.Save();
                }

				// Only settings that were actually loaded or created are saved. An access object
				// that was never read is not written.
				if (this._SNMPAccess != null)
					_SNMPAccess.Save();

				if (this._AdminAccess != null)
					_AdminAccess.Save();
			}
		}

        

        public string StatusIcon
		{
		    get 
			{
                return GetStatusIcon(this.Status);
            }
            
		}

        public string StatusStringEnum
		{
            get
			{
                return GetStatusStringEnum(this.Status);
            }
						
		}


		/// <summary>
		/// Update the contents of the configSetTasksStatus table for this config 
		/// task. The purpose is to persist the printer list being managed by the task
		/// for purposes of displaying the task results from the web. The first thing
		/// we do is clear out all existing rows in the status table for this task.
		/// 
		/// Tip: Anytime this function is called the printer list for the task is refreshed.
		/// </summary>
        public void UpdateTaskStatusDB()
		{
                //if the npolicy config or it is not enforce.
                if(!cst_isPolicy || !cst_isSelectedDeviceEnForce)
            {
			//remove all existing entries for this task first
                    ConfigSetTasksStatusDB csdb = new ConfigSetTasksStatusDB(Common.getDSN());
                    // The old rows are deleted before new ones are inserted, so the status table
                    // mirrors the current group membership. If the groups have no printers, the
                    // task is left with no status rows.
                    csdb.DeleteByTaskID(this._cst_id);

			//now insert new rows from the printers in the task
                    if (GetPrinterListFromGroups != null)
				{
                        // Each use of GetPrinterListFromGroups runs its database queries again.
                        // The null check above and this enumeration perform two separate loads.
                        System.Collections.IDictionaryEnumerator Enumerator = GetPrinterListFromGroups.GetEnumerator();
                    if (Enumerator != null)
                    {
                        while (Enumerator.MoveNext())
                        {
                            if (Enumerator.Value != null)
                            {
                                //get the current device
                                int cur_printerid = (int)Enumerator.Value;
                                csdb.Insert(this._cst_id, cur_printerid);
                            }
                        }
                    }
                    
				}
            }
		}


		public void LoadTaskStatus()
		{
			using (SqlCommand cmd = new SqlCommand("select cst_status from configSetTasks where cst_id = @cst_id", new SqlConnection(Common.getDSN())))
			{
			cmd.CommandType = CommandType.Text;
            cmd.Parameters.Add("@cst_id", System.Data.SqlDbType.NVarChar).Value = _cst_id;
			cmd.Connection.Open();
			SqlDataReader rdr = cmd.ExecuteReader();
			if (rdr.Read())
			{
				if (rdr["cst_status"] != System.DBNull.Value)
				{
				    int status;
				    // The value is stored only if it passes validation. A value that fails leaves
				    // _Status unchanged.
				    if (SecurityCommonDb.ValidateDatabaseValue(out status, rdr["cst_status"].ToString()))
				    {
                        _Status = status;
				    }
				}
			}
			rdr.Close();
			cmd.Connection.Close();
			}
		}






		public static string GetStatusIcon(int status)
		{
			// Statuses with no case here, including idle, show the OK icon.
			string value = "icon_Okay.gif";

			switch (status)
			{
                
				case (int)ConfigSetTaskStatus.SDE_COMPLETED:
					value="icon_Okay.gif";
					break;

				case  (int)ConfigSetTaskStatus.SDE_COMPLETED_WARNINGS:
					value = "icon_Warn.gif";
					break;

				
				// Completion with errors uses the warning icon, not the fault icon.
				case (int)ConfigSetTaskStatus.SDE_COMPLETED_ERRORS1:
					value = "icon_Warn.gif";
					break;

				case  (int)ConfigSetTaskStatus.SDE_ERROR:
					value = "icon_Fault.gif";
					break;

				
				case  (int)ConfigSetTaskStatus.SDE_PENDING:
					value = "icon_Clock.gif";
					break;

				
				case (int)ConfigSetTaskStatus.SDE_STOPPED2:
					value = "icon_Fault.gif";
					break;
                

				
				case (int)ConfigSetTaskStatus.SDE_UNKNOWN_ERROR:
					value = "icon_Fault.gif";
					break;
                
				
				case (int)ConfigSetTaskStatus.SDE_VERIFYING:
					value = "icon_Gear.gif";
					break;

				
				case (int)ConfigSetTaskStatus.SDE_RUNNING:
					value = "icon_Gear.gif";
					break;


				default:
					value= "icon_Okay.gif";
					break;
			}

			return value;
		
		}

        public static string GetStatusStringEnum(int status)
        {
            // Statuses with no case, such as idle, map to "SDE_IDLE". These strings match the enum
            // member names.
            string value = "SDE_IDLE";
            switch (status)
            {
                case (int)ConfigSetTaskStatus.SDE_COMPLETED:
                    value = "SDE_COMPLETED";
                    break;

                case (int)ConfigSetTaskStatus.SDE_COMPLETED_WARNINGS:
                    value = "SDE_COMPLETED_WARNINGS";
                    break;


                case (int)ConfigSetTaskStatus.SDE_COMPLETED_ERRORS1:
                    value = "SDE_COMPLETED_ERRORS1";
                    break;

                case (int)ConfigSetTaskStatus.SDE_ERROR:
                    value = "SDE_ERROR";
                    break;

                
                case (int)ConfigSetTaskStatus.SDE_PENDING:
                    value = "SDE_PENDING";
                    break;


                case (int)ConfigSetTaskStatus.SDE_STOPPED2:
                    value = "SDE_STOPPED2";
                    break;

                case (int)ConfigSetTaskStatus.SDE_UNKNOWN_ERROR:
                    value = "SDE_UNKNOWN_ERROR";
                    break;

                
                case (int)ConfigSetTaskStatus.SDE_VERIFYING:
                    value = "SDE_VERIFYING";
                    break;


                case (int)ConfigSetTaskStatus.SDE_RUNNING:
                    value = "SDE_RUNNING";
                    break;
            }

            return value;

        }

		public int getNewOrderTask()
		{
			int value=1;
			
			// Max+1 is computed across every task, so the new task goes after all existing ones.
			// For example, if the maximum is 7, the new order is 8. On an empty table MAX returns
			// DBNull, which converts to an empty string and leaves the value at 1. Two saves that
			// run at the same time can read the same maximum.
			using (SqlCommand cmd = new SqlCommand("SELECT max(cst_taskorder) from ConfigSetTasks", new SqlConnection(Common.getDSN())))
			{
			cmd.CommandType = CommandType.Text;
			cmd.Connection.Open();
			object maxOrder =cmd.ExecuteScalar();         
			if (maxOrder.ToString().Length >0)
				value = int.Parse(maxOrder.ToString())+1;
			
			cmd.Connection.Close();
			}

			return value;

		}


        /// <summary>
        /// Check the validity of the configSetTask Name.
        /// </summary>
        /// <param name="configSetTask">Task whose name is to be checked.</param>
        /// <returns>True if validate and false if not.</returns>
        public static bool IsValidName(ConfigSetTask configSetTask)
        {
            bool retVal = false;

            string cNameToCheck = configSetTask._cst_name.ToLower();
            // The comparison ignores case and leading spaces, skips deleted tasks, and excludes
            // the task being checked, so renaming a task to its own name is allowed. Since the
            // name goes into LIKE, any % or _ in it act as wildcards.
            string selectStatement = "SELECT count(*) FROM ConfigSetTasks WHERE (LOWER(LTRIM(cst_name)) LIKE LOWER(LTRIM(@ConfigSetTaskName))) AND (cst_id <> @ConfigSetTaskID) AND cst_deleteDate is null ";


            using (SqlCommand cmd = new SqlCommand(selectStatement, new SqlConnection(Common.getDSN())))
            {
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.Add("@ConfigSetTaskName", System.Data.SqlDbType.NVarChar).Value = configSetTask.cst_name;
                cmd.Parameters.Add("@ConfigSetTaskID", System.Data.SqlDbType.Int).Value = configSetTask.cst_id;

                cmd.Connection.Open();
                object sameNameCount = cmd.ExecuteScalar();
                // A name is valid only when no other live task has it.
                if (int.Parse(sameNameCount.ToString()) == 0)
                {
                    retVal = true;
                }
                cmd.Connection.Close();
            }
            return retVal;
        }


        public static DateTime GetDateScheduled(ConfigSetTask configSetTask)
        {
            DateTime ScheduleTime;
            ScheduleTime = SqlDateTime.MinValue.Value;

            // Tasks that are not yet saved return SqlDateTime.MinValue without querying the
            // database.
            if (configSetTask._cst_id > 0)
            {
                using (SqlCommand cmd = new SqlCommand("select e_eventID,e_eventName,e_nextScheduledTime from event where e_eventName = @e_eventName", new SqlConnection(Common.getDSN())))
                {
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.Add("@e_eventName", System.Data.SqlDbType.NVarChar).Value = "ConfigSetApply-" + configSetTask._cst_id;
                    cmd.Connection.Open();
                    SqlDataReader rdr = cmd.ExecuteReader();

                    if (rdr.Read())
                    {

                        if (rdr["e_nextScheduledTime"] != System.DBNull.Value)
                        {
                            ScheduleTime = (DateTime)rdr["e_nextScheduledTime"];
                        }
                    }
                    rdr.Close();
                    cmd.Connection.Close();
                }
            }
            return ScheduleTime;
        }

        public static int GetTotalTasks()
        {
            int value = 0;
            // policy config is calculated in separetly in information display
                using (SqlCommand cmd = new SqlCommand("SELECT count(*) from ConfigSetTasks where cst_isPolicy=0 ", new SqlConnection(Common.getDSN())))
                {
                cmd.CommandType = CommandType.Text;
                cmd.Connection.Open();
                value = (int)cmd.ExecuteScalar();
                cmd.Connection.Close();
                }
            


            return value;
        }


        /// <summary>
        /// Shortcut/helper function to determine if another task can be created. This
        /// takes into account a system-wide setting for the maximum number of tasks
        /// a customer wants to permit. This value is stored in the globalSettings table.
        /// </summary>
        /// <param name="GS"></param>
        /// <returns></returns>
        public static bool IsNewTaskAllowed(GlobalSettings GS)
        {
            bool bRetVal = true;

            //get the max number of tasks user wants to allow.
            int maxTasks = int.Parse(GS.getValue("gs_maxTasksNumber").ToString());

            // The limit is compared against ListAll. When the count has reached maxTasks, no new
            // task is allowed. For example, with a maximum of 10 and 10 tasks present, this
            // returns false.
            if (ConfigSetTask.ListAll().Count >= maxTasks)
                {
                    bRetVal=false;
                }

            return bRetVal;

        }

        public static List<ConfigSetTaskBase> GetTaskByConfigSet(int ConfigSetID)
        {
            List<ConfigSetTaskBase> configSetTasks = new List<ConfigSetTaskBase>();
            // the gran child can be config set or policy to folow the task.
            using (SqlCommand cmd = new SqlCommand("select * from configSetTasks C left outer join PolicyConfigSets P on C.cst_id = P.PolicyID " +
                "  where (C.cst_configSetID = @ConfigSetTasksID or P.ConfigSet_id =@ConfigSetTasksID) AND cst_deleteDate is null ", new SqlConnection(Common.getDSN())))
            {

                cmd.CommandType = CommandType.Text;
                cmd.Parameters.Add("@ConfigSetTasksID", System.Data.SqlDbType.Int).Value = ConfigSetID;
                cmd.Connection.Open();
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        // Only base fields are filled in here. Groups, access settings and status
                        // are not loaded.
                        ConfigSetTaskBase configSetTask = new ConfigSetTaskBase();
                        if (dr["cst_id"] != System.DBNull.Value) configSetTask.cst_id = (int)dr["cst_id"];
                        if (dr["cst_name"] != System.DBNull.Value) configSetTask.cst_name = (string)dr["cst_name"].ToString();
                        if (dr["cst_configSetID"] != System.DBNull.Value) configSetTask.cst_configSetID = (int)dr["cst_configSetID"];
                        if (dr["cst_rebootable"] != System.DBNull.Value) configSetTask.cst_rebootable = (bool)dr["cst_rebootable"];
                        if (dr["cst_ignoreNonCompliantSettings"] != System.DBNull.Value) configSetTask.cst_ignoreNonCompliantSettings = (bool)dr["cst_ignoreNonCompliantSettings"];
                        if (dr["cst_user"] != System.DBNull.Value) configSetTask.cst_user = (string)dr["cst_user"].ToString();
                        if (dr["cst_description"] != System.DBNull.Value) configSetTask.cst_description = (string)dr["cst_description"].ToString();
                        if (dr["cst_enabled"] != System.DBNull.Value) configSetTask.cst_enabled = (bool)dr["cst_enabled"];
                        if (dr["cst_lastedit"] != System.DBNull.Value) configSetTask.cst_lastedit = (DateTime)dr["cst_lastedit"];
                        if (dr["cst_taskorder"] != System.DBNull.Value) configSetTask.cst_taskorder = (int)dr["cst_taskorder"];
                        if (dr["cst_groupID"] != System.DBNull.Value) configSetTask.cst_groupID = (int)dr["cst_groupID"];
                        if (dr["cst_intervalType"] != System.DBNull.Value) configSetTask.cst_intervalType = (int)dr["cst_intervalType"];
                        if (dr["cst_interval"] != System.DBNull.Value) configSetTask.cst_interval = (int)dr["cst_interval"];
                        if (dr["cst_groupsEnabled"] != System.DBNull.Value) configSetTask.cst_groupsEnabled = (bool)dr["cst_groupsEnabled"];
                        if (dr["cst_filterEnabled"] != System.DBNull.Value) configSetTask.cst_filterEnabled = (bool)dr["cst_filterEnabled"];
                        if (dr["cst_scheduled"] != System.DBNull.Value) configSetTask.cst_scheduled = (bool)dr["cst_scheduled"];
                        if (dr["cst_onDiscover"] != System.DBNull.Value) configSetTask.cst_onDiscover = (bool)dr["cst_onDiscover"];
                        if (dr["cst_adminAccessID"] != System.DBNull.Value) configSetTask.cst_adminAccessID = (System.Guid)dr["cst_adminAccessID"];
                        if (dr["cst_snmpAccessID"] != System.DBNull.Value) configSetTask.cst_snmpAccessID = (System.Guid)dr["cst_snmpAccessID"];
                        configSetTasks.Add(configSetTask);

                    }
                }
                cmd.Connection.Close();
            }
            return configSetTasks;
        }

        public static List<ConfigSetTaskGroup> GetListGroupsByConfigSetTaskID(int configsettaskid)
        {
            List<ConfigSetTaskGroup> configsettaskgroups = new List<ConfigSetTaskGroup>();
            using (SqlCommand cmd = new SqlCommand(
              "SELECT * from ConfigSetTaskGroup where ConfigSetTaskID = @ConfigSetTaskID " +
              "AND GroupID NOT IN (SELECT  g_groupID FROM [group] WHERE g_ParentGroupID = '5')", new SqlConnection(Common.getDSN())))
            {
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.Add("@ConfigSetTaskID", System.Data.SqlDbType.Int).Value = configsettaskid;
                cmd.Connection.Open();
                using (SqlDataReader dr = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                {
                    while (dr.Read())
                    {
                        ConfigSetTaskGroup groupMappings = new ConfigSetTaskGroup();

                        if (dr["ConfigSetTaskGrpID"] != System.DBNull.Value)
                        {
                            int configSetTaskGrpID = -1;
                            // If any id fails validation, the reader is closed and the whole read
                            // is aborted with ArgumentException. No partial list is returned.
                            if (SecurityCommonDb.ValidateDatabaseValue(out configSetTaskGrpID, dr["ConfigSetTaskGrpID"].ToString()))
                            {
                                groupMappings.ConfigSetTaskGrpID = configSetTaskGrpID;
                            }
                            else
                            {
                                string errDetail = dr["ConfigSetTaskGrpID"].ToString();
                                dr.Close();
                                throw new ArgumentException(string.Format("Attempt to read untrusted data - {0}", errDetail));
                            }
                        }

                        if (dr["ConfigSetTaskID"] != System.DBNull.Value)
                        {
                            int configSetTaskID = -1;
                            if (SecurityCommonDb.ValidateDatabaseValue(out configSetTaskID, dr["ConfigSetTaskID"].ToString()))
                            {
                                groupMappings.ConfigSetTaskID = configSetTaskID;
                            }
                            else
                            {
                                string errDetail = dr["ConfigSetTaskID"].ToString();
                                dr.Close();
                                throw new ArgumentException(string.Format("Attempt to read untrusted data - {0}", errDetail));
                            }
                        }
                        if (dr["GroupID"] != System.DBNull.Value)
                        {
                            int groupID = -1;
                            if (SecurityCommonDb.ValidateDatabaseValue(out groupID, dr["GroupID"].ToString()))
                            {
                                groupMappings.GroupID = groupID;
                            }
                            else
                            {
                                string errDetail = dr["GroupID"].ToString();
                                dr.Close();
                                throw new ArgumentException(string.Format("Attempt to read untrusted data - {0}", errDetail));
                            }


                        }

                        configsettaskgroups.Add(groupMappings);
                    }
                    dr.Close();
                }
                cmd.Connection.Close();
            }
            return configsettaskgroups;


        }


        public static int GetExpressionGroupID(int configsettaskid)
        {
            int configsettaskgroup = -1;
            using (SqlCommand cmd = new SqlCommand(
              "SELECT GroupID from ConfigSetTaskGroup where ConfigSetTaskID = @ConfigSetTaskID " +
              "AND GroupID " +
               " IN (SELECT  g_groupID FROM  [group] WHERE g_ParentGroupID = '5')", new SqlConnection(Common.getDSN())))
            {
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.Add("@ConfigSetTaskID", System.Data.SqlDbType.Int).Value = configsettaskid;

                cmd.Connection.Open();
                object groupId = cmd.ExecuteScalar();
                // ExecuteScalar gives null when no row exists, so the result stays -1. When there
                // are several matching rows, only the first GroupID is returned.
                if (groupId != null) configsettaskgroup = int.Parse(groupId.ToString());

                cmd.Connection.Close();
            }
            return configsettaskgroup;

        }

        public static ConfigSetTaskStatus GetTaskStatus(String ConfigsetTaskID)
        {
            // A missing row or null status is reported as SDE_IDLE. The parameter must parse as an
            // int, or int.Parse throws.
            int Result = (int)ConfigSetTaskStatus.SDE_IDLE;

            using (SqlCommand cmd = new SqlCommand("select cst_status from configSetTasks where cst_id = @cst_id", new SqlConnection(Common.getDSN())))
            {
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.Add("@cst_id", System.Data.SqlDbType.Int).Value = int.Parse(ConfigsetTaskID);                   
                cmd.Connection.Open();
                using (SqlDataReader rdr = cmd.ExecuteReader())
                {
                if (rdr.Read())
                {
                    if (rdr["cst_status"] != System.DBNull.Value) Result = (int)rdr["cst_status"];
                }
                }
                cmd.Connection.Close();
            }
            return (ConfigSetTaskStatus)Result;
        }

        /// <summary>
        /// These count fields are not read or written in this class and are left for callers to
        /// fill.
        /// </summary>
        public int Passed;
        public int Failed;
        public int Warning;
        public int Unsupported;
        public int Pending;
        public int Stopped;
        public int Completed;
        public List<ConfigTasksStatus> ConfigTaskStatus;
    }


}
