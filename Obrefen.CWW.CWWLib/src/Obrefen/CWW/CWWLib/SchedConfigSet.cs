using System;
using System.Collections;
using System.Data.SqlClient;
using Obrefen.CWW.Discovery.ConfigSet;
using Obrefen.Scheduler;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using Obrefen.CWW.CWWLib.ConfigurationSet.Task;
using System.Data;
using System.Data.SqlTypes;
using DBVersionDetect; // EventLogManager

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Scheduler event that applies a configuration set task to its printers. The event Param holds
    /// the task id, and the event name is "ConfigSetApply-&lt;taskId&gt;".
    /// </summary>
    public class SchedConfigSet : SchedulerEvent
    {
        #region Constructors

        [Obsolete("Don't use SchedConfigSet(); use SchedConfigSet( GlobalSettings GS, string eventName ) instead")]
        public SchedConfigSet() : base(false)
        {
            this.WakeUpEvent += new wakeUpDelegate(this.ConfigSet_WakeUpEvent);
        } // public SchedConfigSet
        
        /// <summary>
        /// Registers the wake-up handler. Without it the scheduled event fires but does nothing.
        /// </summary>
        public SchedConfigSet(GlobalSettings GS) : base(GS, false)
        {
            // WakeUpEvent  calls Config_Wakeupevent method

            this.WakeUpEvent += new wakeUpDelegate(this.ConfigSet_WakeUpEvent);

        } // public SchedConfigSet

        #endregion

        #region Public methods

        /// <summary>
        /// Saves the configuration set task and schedules its apply event
        /// </summary>
        /// <param name="task">instance of the ConfigSetTask</param>
        /// <param name="printerIDs">comma-separated list of printer ids</param>
        /// <returns>failure/success</returns>
        public int AddToConfigSetQueue(ConfigSetTask task, string printerIDs)
        {
            // Stays -1 when saving the task fails. Callers read -1 as failure.
            int eventId = -1;
            try
            {
                eventId = InsertTaskToDB(task);

                //add printer not in device group
                if (printerIDs != null)
                {
                    // Each entry must parse as an int. A blank or non-numeric entry throws
                    // FormatException, and the catch blocks below do not handle it.
                    string[] printers = printerIDs.Split(',');
                    ConfigSetTasksStatusDB db = new ConfigSetTasksStatusDB(Dsn);
                    for (int i = 0; i < printers.Length; i++)
                    {
                        // Rows are inserted even when eventId is -1, because the save-failure
                        // check comes after this loop.
                        db.Insert(eventId, Int32.Parse(printers[i]));
                    }
                }

                // The sched_event row is saved only for a task that was actually stored.
                if (eventId > 0)
                {
                    // The wake-up handler rebuilds this same name from the task id, so the two
                    // formats must stay in step.
                    this.EventName = "ConfigSetApply-" + eventId.ToString();
                    this.ClassName = "SchedConfigSet";
                    this.Param = eventId.ToString();
                    // A task that is not enabled is still saved, but its event is left disabled.
                    this.Disabled = !task.cst_enabled;
                    
                    //Code to set IntervalType and Interval properly
                    if (task.cst_scheduled) 
                    {
                        this.NextScheduledTime = task.ScheduledTime;
                        // For interval type 1, IntervalType is set only when the scheduled time is
                        // in the future or less than 2 minutes in the past. A start further in the
                        // past keeps the event's existing IntervalType.
                        if (task.cst_intervalType.CompareTo(1) == 0)
                        {
                            //Setting the NextScheduled to Minute yields back One Minute
                            //Setting then to DateTime.Now yields back close to Zero, so we don't have to worry about which to choose
                            if (NextScheduledTime.CompareTo(System.DateTime.Now) > 0 || (NextScheduledTime.CompareTo(System.DateTime.Now)==0) )
                            {
                                this.IntervalType = (IntervalEnum) task.cst_intervalType;
                            }
                            //need to do this incase if the scheduled time is less than a 2 min from now
                            //set it to IntervalType MINUTE, so the schedule time could be update to get back in Minute interval
                            if (System.DateTime.Now.Subtract(NextScheduledTime).TotalMinutes < 2) 
                            {
                                this.IntervalType = (IntervalEnum) task.cst_intervalType;
                            }
                        }
                        else
                        {
                           this.IntervalType = (IntervalEnum) task.cst_intervalType;
                        }
                        //Interval needs to be set only if the interval time is not run ONCE.
                        if (Convert.ToInt32(IntervalType)!=0)
                        {
                            this.Interval = task.cst_interval;
                        }
                    }
                    else
                    {
                        // An unscheduled task is saved as run-once with the SQL minimum date. That
                        // date can be stored in the database, whereas DateTime.MinValue cannot.
                        this.IntervalType = 0;
                        System.Data.SqlTypes.SqlDateTime mindatetime = SqlDateTime.MinValue;
                        this.NextScheduledTime = mindatetime.Value;
                    }
                    if (!this.Save())
                    {
                        // Routes a failed save into the InvalidOperationException catch, which
                        // logs it and returns -1.
                        throw new System.InvalidOperationException();
                    }
                } // end if( event_id > 0 ) // save event in sched_event table
            }
            catch (SqlException sqlEx) //SqlEx
            {
                ErrorLog.getInstance().logError("CWWLib.SchedConfigSet.AddToConfigSetQueue failed", sqlEx);
                return -1;
            }
            catch (System.InvalidOperationException invalidOpEx)
            {
                ErrorLog.getInstance().logError("CWWLib.SchedConfigSet.AddToConfigSetQueue failed", invalidOpEx);
                return -1;
            }
            return eventId;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Two modes. With an empty param and the plain "ConfigSetApply" name, it processes
        /// printers in status -2 (newly discovered devices). Otherwise strParam must parse as a
        /// task id.
        /// </summary>
        private void ConfigSet_WakeUpEvent(string strParam, out int devicesAttempted, out int devicesAnswered, out bool success)
        {
            devicesAttempted = devicesAnswered = 0;
            success = false;
            // Action log id used for the emailed audit report.
            int actionlogID = 17;
            AuditCheckTaskReport Report = null;

            CommunicationSystem comm = new CommunicationSystem();

            if (strParam.Equals("") && EventName.Equals("ConfigSetApply"))
            {
                // Trigger config set task for printers not individually configured when discovered
                ConfigSetTasksStatusDB db = new ConfigSetTasksStatusDB(Dsn);
                ConfigSetTasksDB configSetDB = new ConfigSetTasksDB(Dsn);
                // Status -2 marks printers that are queued for their discovery config set.
                using (IDataReader rs = db.GetPrintersTasksByStatus(-2))
                {
                    while (rs.Read())
                    {
                        Logger.logInfo("Starting configuration set apply to new Discovered Device");
                        int printerID = rs.GetInt32(rs.GetOrdinal("csts_printerID"));
                        int taskId = rs.GetInt32(rs.GetOrdinal("csts_configSetTasksId"));
                        ConfigSetTask task = new ConfigSetTask(taskId, comm);
                        task.StartTime = DateTime.Now;
                        // The per-printer status goes to 1 before the apply and to 3 after it,
                        // whether the apply succeeds or throws. A failed apply is logged and the
                        // loop moves on to the next printer.
                        configSetDB.SetStartTask(taskId);
                        db.UpdateProgress(taskId, printerID, 1);

                        Guid runId = Guid.NewGuid();
                        try
                        {
                             ConfigSetManager.ApplyConfigSetTask(printerID, task, runId, comm, LangID);
                            // The policy transaction date is updated only when the apply did not
                            // throw.
                            db.UpdatePolicyDeviceTranDateForDeviceDiscoveryPolicy(taskId, task.StartTime);
                        }
                        catch (System.IO.IOException ioEx)
                        {
                            Logger.logError(".ConfigSetManager.ApplyConfigSetTask", ioEx);
                        }
                        catch (System.InvalidCastException invCastEx) 
                        {
                            Logger.logError(".ConfigSetManager.ApplyConfigSetTask", invCastEx);
                        }
                        catch(System.UnauthorizedAccessException noAccessEx)
                        {
                            Logger.logError(".ConfigSetManager.ApplyConfigSetTask", noAccessEx);
                        }
                        catch (System.FormatException fmtEx)
                        {
                           Logger.logError(".ConfigSetManager.ApplyConfigSetTask", fmtEx);
                        }
                        catch (System.OverflowException ovrEx)
                        {
                            Logger.logError(".ConfigSetManager.ApplyConfigSetTask", ovrEx);
                        }
                        catch (System.Data.SqlClient.SqlException sqlEx)
                        {
                            Logger.logError(".ConfigSetManager.ApplyConfigSetTask", sqlEx);
                        }
                        catch (System.Net.WebException webEx)
                        {
                            Logger.logError(".ConfigSetManager.ApplyConfigSetTask", webEx);
                        }
                        catch (System.ArgumentException argEx)
                        {
                            Logger.logError(".ConfigSetManager.ApplyConfigSetTask", argEx);
                        }
                        catch (System.NotSupportedException notSupEx)
                        {
                            Logger.logError(".ConfigSetManager.ApplyConfigSetTask", notSupEx);
                        }
                        catch (System.Security.SecurityException secEx)
                        {
                            Logger.logError(".ConfigSetManager.ApplyConfigSetTask", secEx);
                        }
                        catch (Exception ex)
                        {
                            Logger.logError(".ConfigSetManager.ApplyConfigSetTask", ex);
                        }
                        db.UpdateProgress(taskId, printerID, 3);
                        // A task progress of -1 follows each apply. It is the same value the
                        // scheduled path writes after ApplyConfigSet.
                        configSetDB.UpdateProgress(taskId, -1);
                        Logger.logInfo("Ending configuration set apply to new Discovered Device");

                        if (task.cst_emailNotificationEnabled)
                        {
                            Report = new AuditCheckTaskReport(new System.Collections.Generic.List<int> { taskId }, actionlogID, comm);
                            Report.Settings.IncludeAll();
                            // A report is emailed per printer row. If one task covers several
                            // discovered printers, that task is reported more than once.
                            Report.EmailAuditReport(taskId, true, comm, false);
                        }
                    }
                }
            }
            else
            {
                // A non-numeric param throws FormatException here, and this handler does not catch
                // it.
                int taskId = Int32.Parse(strParam);

                ConfigSetTask task = new ConfigSetTask(taskId, comm);

                ConfigSetTasksDB db = new ConfigSetTasksDB(Dsn);
                EventStatsDB eventDB;
                IDataReader rdr;
                // if policy does not have any conflict then apply
                if (task.cst_isPolicy && (db.CheckConflictConfigsetsInPolicy(taskId)))
                {
                    //need to inform the UI that some of the configset tasks in the policy has conflicts that need to be resolved
                    //need to log as an error in the DB, so UI can re-retrieve and display the scenario
                    string errMsg = getString("SDE_CONFLICTED_SETTINGS_FOUND");
                    ErrorLog.getInstance().logError(errMsg, null);
                }
                else
                {
                    ErrorLog.getInstance().logInfo("Starting Configuration Set 'Apply' Task: " + strParam);

                    // as a security precaution, need to make sure that the gs flag that is set locally allowing Apply Task is still set
                    // to guard against tasks that were scheduled with apply attributes before these were disallowed
                    // so if task includes any of these tasks as based on isApplyOnlyTask query check to make sure that the gs.gs_AllowApplyOnlyConfigTasks flag is set
                    // if it is not in TaskEdit we don't allow saving the schedule, a warning is shown
                    // here since it is scheduled we will just log a warning and not perform the task
                    GlobalSettings settingsMgr = new GlobalSettings();
                    // The global setting is read again at run time. Apply-only tasks saved before
                    // apply-only tasks were disallowed are skipped with a warning instead of being
                    // run.
                    if (!settingsMgr.gs_AllowApplyOnlyConfigTasks && task.IsApplyOnlyTask())
                    {
                        this.Logger.logWarning("Config Set Task " + task.TaskName + " is configured as a Apply Configuration Set task which is not allowed based on current settings.  This Config Task will not be run until it is changed to Audit Check / Apply Configuration.");
                    }
                    else
                    {
                        db.SetStartTask(taskId);
                        ApplyConfigSet(taskId, comm);
                        db.UpdateProgress(taskId, -1);

                        // The event identity is reset to this task so the last-run lookup and Save
                        // act on its own sched_event row.
                        EventName = "ConfigSetApply-" + taskId.ToString();
                        Param = strParam;
                        ClassName = "SchedConfigSet";
                        eventDB = new EventStatsDB(Dsn);
                        using (rdr = eventDB.GetLastRun(EventName))
                        if (rdr.Read())
                        {
                            int status = (int)rdr["es_status"];
                            // Success is taken from the last recorded run status, where 0 means
                            // success. It is not taken from ApplyConfigSet directly.
                            if (status == 0) success = true;
                        }
                        Save();

                        ErrorLog.getInstance().logInfo("Ending Configuration Set 'Apply' Task: " + strParam);

                        if (task.cst_emailNotificationEnabled)
                        {
                            Report = new AuditCheckTaskReport( new System.Collections.Generic.List<int> { taskId }, actionlogID, comm);
                            ConfigSetTaskBase ConfigTask = new ConfigSetTaskBase(taskId);
                            // In errors-and-warnings mode, mail is sent only when the task
                            // recorded at least one warning or failure.
                            if (task.cst_OnlySendErrorWarning)
                            {
                                Report.Settings.IncludeErrorsAndWarnings();
                                int warningFailureCount = db.GetWarningFailureCount(taskId);
                                if (warningFailureCount > 0)
                                {
                                    Report.EmailAuditReport(taskId, true, comm, false);
                                }
                            }
                            else
                            {
                                Report.Settings.IncludeAll();
                                Report.EmailAuditReport(taskId, true, comm, true);
                            }
                        }
                    }
                }
            }
        }//end ConfigSet_WakeupEvent

        /// <summary>
        /// Saves the task, then rebuilds its printer rows from device groups. Returns the task id,
        /// or -1 on an InvalidOperationException or SqlException.
        /// </summary>
        private int InsertTaskToDB(ConfigSetTask task)
        {
            try
            {
                ConfigSetTasksStatusDB db = new ConfigSetTasksStatusDB(Dsn);
                task.Save();
                // A task id of -1 or less means the save did not store the task.
                if (task.cst_id > -1)
                {
                    //if the task is not a policy with selected device enforcement,
                    //insert to the printer list from device groups to DB.
                    if (!(task.cst_isPolicy && task.cst_isSelectedDeviceEnForce))
                    {
                        // Existing rows are deleted first so printers no longer in the groups are
                        // dropped.
                        db.DeleteByTaskID(task.cst_id);
                        IDictionaryEnumerator myEnumerator = task.GetPrinterListFromGroups.GetEnumerator();
                        while (myEnumerator.MoveNext())
                        {
                            int printerId = (int)myEnumerator.Value;
                            db.Insert(task.cst_id, printerId);
                        }
                    }
                }

                return task.cst_id;
            }
            catch (System.InvalidOperationException ioEx)
            {
                ErrorLog.getInstance().logError("CWWLib.SchedConfigSet.InsertTaskToDB", ioEx);
                return -1;
            }
            catch (System.Data.SqlClient.SqlException sqlEx)
            {
                ErrorLog.getInstance().logError("CWWLib.SchedConfigSet.InsertTaskToDB", sqlEx);
                return -1;
            }
        } // end InsertTaskToDB

        /// <summary>
        /// Runs the config set against every target printer within one run id. On exit it always
        /// clears force-enforce and selected-device flags, and it cleans up the run once one has
        /// been started.
        /// </summary>
        private void ApplyConfigSet(int taskId, CommunicationSystem comm)
        {
            ConfigSetTasksDB db = new ConfigSetTasksDB(Dsn);
            int printersCompleted = 0;
            EventDB eventDB = new EventDB(Dsn);

            Guid runId = Guid.NewGuid();
            bool bFirstRun = true;
            bool bError = false;
            bool bIsRunning = false;
            bool bIsForceEnforceFinished = false;
            // Stays true unless the try finishes or a listed exception is caught. The finally
            // block uses it to mark the task as failed for any other exception type.
            bool bException = true;

            ConfigSetTask ConfigSetTask = new ConfigSetTask(taskId, comm);
            try
            {
                try
                {
                    // Only apply tasks run with bFirstRun set to false.
                    bFirstRun = !ConfigSetTask.IsApplyTask();
                    do
                    {
                        ConfigSetRunData data = ConfigSetManager.InitializeRun(runId, ConfigSetTask, bFirstRun, comm);
                        // Set after InitializeRun returns, so CleanRun runs only for a run that
                        // was actually created.
                        bIsRunning = true;
                        ConfigSetTasksDetailDB taskDetailDB = new ConfigSetTasksDetailDB(Dsn);
                        ConfigSetTasksStatusDB taskStatusDB = new ConfigSetTasksStatusDB(Dsn);
                        ConfigSetTask.UpdateTaskStatusDB();
                        Hashtable printerList = new Hashtable();

                        if (ConfigSetTask.cst_isPolicy && ConfigSetTask.cst_isSelectedDeviceEnForce)
                        {
                            // Selected-device enforcement targets only the printers in status 0
                            // for this task.
                            using (IDataReader idr = taskStatusDB.GetPrintersTasksByStatus(0, ConfigSetTask.cst_id))
                            {

                                while (idr.Read())
                                {
                                    int pId = -1;
                                    // A null printer id is stored as -1, and that key is still
                                    // processed.
                                    if (idr["csts_printerID"] != System.DBNull.Value) pId = (int)idr["csts_printerID"];
                                    if (!printerList.ContainsKey(pId)) printerList.Add(pId, pId);
                                }
                            }
                        }
                        else
                        {
                            // Group printers plus printers added individually for the task. The
                            // ContainsKey check prevents duplicate entries.
                            printerList = ConfigSetTask.GetPrinterListFromGroups;
                            using (IDataReader idr = taskStatusDB.GetByTaskId(taskId))
                            {
                                while (idr.Read())
                                {
                                    int pId = -1;
                                    if (idr["csts_printerID"] != System.DBNull.Value) pId = (int)idr["csts_printerID"];
                                    if (!printerList.ContainsKey(pId)) printerList.Add(pId, pId);
                                }
                            }
                        }

                        // Set printers to pending
                        IDictionaryEnumerator myEnumerator = printerList.GetEnumerator();
                        while (myEnumerator.MoveNext())
                        {
                            int printerId = (int)myEnumerator.Value;
                            taskStatusDB.UpdateProgress(taskId, printerId, 0);
                        }

                        int cID = ConfigSetTask.cst_configSetID;
                        string cName = ConfigSetTask.cst_name;
                        string cUser = ConfigSetTask.cst_user;

                        bool bPrintersError = false;
                        bool bPrintersWarn = false;
                        ConfigSetTaskStatus configSetTaskStatus = ConfigSetTaskStatus.Idle;

                        // The enumerator is reset and reused for the processing pass below.
                        myEnumerator.Reset();
                        bIsForceEnforceFinished = false;

                        // Process printers
                        ErrorLog.getInstance().logInfo("Beginning Printer Iteration for Task: " + taskId);
                        if (printerList.Count > 0)
                        {
                            int printerNumber = 1;
                            while (myEnumerator.MoveNext())
                            {
                                ErrorLog.getInstance().logInfo("Printer " + printerNumber + " of " + printerList.Count);
                                int printerId = (int)myEnumerator.Value;
                                bool bRebootable = ConfigSetTask.cst_rebootable;
                                //upon stop; abort the loop
                                if (this.GetStatus(taskId) == ConfigSetTaskStatus.Stopped)
                                {
                                    taskStatusDB.UpdateProgress(taskId, printerId, 8);
                                }
                                else
                                {
                                    ConfigTasksStatus configDeviceStatus = new ConfigTasksStatus(taskId, printerId, GS);
                                    // Status is read before the apply runs. The error (5) and
                                    // warning (4) checks below use this value.
                                    ConfigSetTask.Status = configDeviceStatus.Status;

                                    taskStatusDB.UpdateProgress(taskId, printerId, 1);
                                    try
                                    {
                                        ErrorLog.getInstance().logInfo("ApplyConfigSetTask Start");
                                        EventLogManager.WriteLogDebug("printerID=" + printerId + ", task=" + ConfigSetTask.ToString() + ", runId=" + runId.ToString() + ", comm=" + comm.ToString(), "");
                                        ConfigSetManager.ApplyConfigSetTask(printerId, ConfigSetTask, runId, comm, LangID);
                                        ErrorLog.getInstance().logInfo("ApplyConfigSetTask Finish");
                                    }
                                    catch (System.IO.IOException ioEx)
                                    {
                                        ErrorLog.getInstance().logError(".ConfigSetManager.ApplyConfigSetTask", ioEx);
                                    }
                                    catch (System.InvalidCastException invCastEx) // in ApplyConfigSetTask
                                    {
                                        ErrorLog.getInstance().logError(".ConfigSetManager.ApplyConfigSetTask", invCastEx);
                                    }
                                    catch (System.UnauthorizedAccessException noAccessEx) // in ApplyConfigSetTask
                                    {
                                        ErrorLog.getInstance().logError(".ConfigSetManager.ApplyConfigSetTask", noAccessEx);
                                    }
                                    catch (System.FormatException fmtEx) // in ApplyConfigSetTask (look for .Parse() calls within file)
                                    {
                                        ErrorLog.getInstance().logError(".ConfigSetManager.ApplyConfigSetTask", fmtEx);
                                    }
                                    catch (System.OverflowException ovrEx) // in ApplyConfigSetTask (look for .Parse() calls within file)
                                    {
                                        ErrorLog.getInstance().logError(".ConfigSetManager.ApplyConfigSetTask", ovrEx);
                                    }
                                    catch (System.Data.SqlClient.SqlException sqlEx) // in ApplyConfigSetTask
                                    {
                                        ErrorLog.getInstance().logError(".ConfigSetManager.ApplyConfigSetTask", sqlEx);
                                    }
                                    catch (System.Net.WebException webEx) // in ApplyConfigSetTask
                                    {
                                        ErrorLog.getInstance().logError(".ConfigSetManager.ApplyConfigSetTask", webEx);
                                    }
                                    catch (System.ArgumentException argEx) // in ApplyConfigSetTask
                                    {
                                        ErrorLog.getInstance().logError(".ConfigSetManager.ApplyConfigSetTask", argEx);
                                    }
                                    catch (System.NotSupportedException notSupEx)
                                    {
                                        ErrorLog.getInstance().logError(".ConfigSetManager.ApplyConfigSetTask", notSupEx);
                                    }
                                    catch (System.Security.SecurityException secEx)
                                    {
                                        ErrorLog.getInstance().logError(".ConfigSetManager.ApplyConfigSetTask", secEx);
                                    }

                                    // Status 3 is written and the printer counted even if the
                                    // apply threw.
                                    taskStatusDB.UpdateProgress(taskId, printerId, 3);
                                    ++printersCompleted;

                                    // Statuses 5 and 4 mark a device error and a device warning.
                                    // An error outranks a warning in the final task status.
                                    if (!bPrintersError && configDeviceStatus.Status == 5)
                                    {
                                        bPrintersError = true;
                                    }
                                    if (!bPrintersWarn && configDeviceStatus.Status == 4)
                                    {
                                        bPrintersWarn = true;
                                    }
                                }
                                printerNumber++;
                            } // while( myEnumerator.MoveNext() )
                        }
                        else
                        {
                            ErrorLog.getInstance().logWarning("No printers found in Configuration Set");
                        }//if...else printerList.Count > 0

                        try
                        {
                            if (ConfigSetTask.cst_isPolicy)
                            {
                                ConfigSetManager.CompleteRun(runId, ConfigSetTask.cst_id, bFirstRun, comm);
                            }
                            else
                            {
                                ConfigSetManager.CompleteRun(runId, bFirstRun, comm);
                            }
                        }
                        catch (System.ArgumentException argEx)
                        {
                            ErrorLog.getInstance().logError("Error at end of run for " + taskId, argEx);
                            bPrintersError = true;
                        }
                        catch (System.Data.SqlClient.SqlException sqlEx)
                        {
                            ErrorLog.getInstance().logError("Error at end of run for " + taskId, sqlEx);
                            bPrintersError = true;
                        }

                        ErrorLog.getInstance().logInfo("End of Printer Iteration for Task: " + taskId);

                        if (bPrintersError) configSetTaskStatus = ConfigSetTaskStatus.CompletedErrors;
                        else if (bPrintersWarn) configSetTaskStatus = ConfigSetTaskStatus.CompletedWarnings;

                        // Because bIsForceEnforceFinished is false at this point, this always
                        // updates the event status.
                        if (!(ConfigSetTask.cst_isPolicy) || (ConfigSetTask.cst_isPolicy && (!bIsForceEnforceFinished)))
                        {
                            UpdateApplyConfigSetEventStatus(taskId, printersCompleted, 0, configSetTaskStatus);
                        }

                    } while ( ConfigSetTask.cst_isPolicy && (!ConfigSetTask.cst_isForceEnforce) && bIsForceEnforceFinished );

                    // Reached only when the loop completes. A catch below also clears the flag
                    // once it has recorded the error.
                    bException = false;
                }
                catch (System.IO.IOException ioEx)
                {
                    bException = false; ErrorLog.getInstance().logError("CWWLib.SchedConfigSet.ApplyConfigSet", ioEx);
                    UpdateApplyConfigSetEventStatus(taskId, printersCompleted, 2, ConfigSetTaskStatus.Error);
                }
                catch (System.UnauthorizedAccessException uaEx)
                {
                    bException = false; ErrorLog.getInstance().logError("CWWLib.SchedConfigSet.ApplyConfigSet", uaEx);
                    UpdateApplyConfigSetEventStatus(taskId, printersCompleted, 2, ConfigSetTaskStatus.Error);
                }
                catch (System.ObjectDisposedException odEx)
                {
                    bException = false; ErrorLog.getInstance().logError("CWWLib.SchedConfigSet.ApplyConfigSet", odEx);
                    UpdateApplyConfigSetEventStatus(taskId, printersCompleted, 2, ConfigSetTaskStatus.Error);
                }
                catch (System.InvalidOperationException invOpEx)
                {
                    bException = false; ErrorLog.getInstance().logError("CWWLib.SchedConfigSet.ApplyConfigSet", invOpEx);
                    UpdateApplyConfigSetEventStatus(taskId, printersCompleted, 2, ConfigSetTaskStatus.Error);
                }
                catch (System.FormatException fmEx)
                {
                    bException = false; ErrorLog.getInstance().logError("CWWLib.SchedConfigSet.ApplyConfigSet", fmEx);
                    UpdateApplyConfigSetEventStatus(taskId, printersCompleted, 2, ConfigSetTaskStatus.Error);
                }
                catch (System.Data.SqlClient.SqlException sqlEx) 
                {
                    bException = false; ErrorLog.getInstance().logError("CWWLib.SchedConfigSet.ApplyConfigSet", sqlEx);
                    UpdateApplyConfigSetEventStatus(taskId, printersCompleted, 2, ConfigSetTaskStatus.Error);
                }
                catch (System.ArgumentException argEx)
                {
                    bException = false; ErrorLog.getInstance().logError("CWWLib.SchedConfigSet.ApplyConfigSet", argEx);
                    UpdateApplyConfigSetEventStatus(taskId, printersCompleted, 2, ConfigSetTaskStatus.Error);
                }
                catch (System.NotSupportedException notSuppEx)
                {
                    bException = false; ErrorLog.getInstance().logError("CWWLib.SchedConfigSet.ApplyConfigSet", notSuppEx);
                    UpdateApplyConfigSetEventStatus(taskId, printersCompleted, 2, ConfigSetTaskStatus.Error);
                }
                catch (System.Security.SecurityException secEx)
                {
                    bException = false; ErrorLog.getInstance().logError("CWWLib.SchedConfigSet.ApplyConfigSet", secEx);
                    UpdateApplyConfigSetEventStatus(taskId, printersCompleted, 2, ConfigSetTaskStatus.Error);
                }
                catch (System.Threading.ThreadAbortException taEx)
                {
                    bException = false; ErrorLog.getInstance().logError("CWWLib.SchedConfigSet.ApplyConfigSet", taEx);
                    UpdateApplyConfigSetEventStatus(taskId, printersCompleted, 2, ConfigSetTaskStatus.Error);
                }
            }
            finally
            {

                // An exception not caught above still gets logged and the task marked as Error,
                // then it propagates.
                if (bException)
                {
                    ErrorLog.getInstance().logError(String.Format("Exception occurred during ApplyConfigSet. Task: {0}", taskId));
                    UpdateApplyConfigSetEventStatus(taskId, printersCompleted, 2, ConfigSetTaskStatus.Error);
                }

                //need to turn off the force enforce
                if ((ConfigSetTask.cst_isPolicy && ConfigSetTask.cst_isForceEnforce) || bIsForceEnforceFinished)
                {

                    db.UpdatePolicyForceEnforce(false, taskId);
                }

                if (ConfigSetTask.cst_isSelectedDeviceEnForce)
                    db.TurnOffPolicySelectedPrinterEnforce(taskId);

                if (bIsRunning)
                {
                    if (ConfigSetTask.cst_isPolicy)
                    {
                        ConfigSetManager.CleanRun(runId, ConfigSetTask.cst_id, bFirstRun, comm);
                    }
                    else
                    {
                        ConfigSetManager.CleanRun(runId, bFirstRun, comm);
                    }
                }
            }
        }//end ApplyConfigSet

        /// <summary>
        /// Updates the latest sched_event stats row for EventName, then the task progress. Nothing
        /// is written to the stats table if no run row exists.
        /// </summary>
        private void UpdateApplyConfigSetEventStatus(int taskId, int intCompletedPrinters, int resultStatus, ConfigSetTaskStatus configSetTaskStatus)
        {
            EventStatsDB db = new EventStatsDB(Dsn);
            using (IDataReader rdr = db.GetLastRun(EventName))
            if (rdr.Read())
            {
                int id = (int)rdr["es_id"];
                db.Update(id, DateTime.Now, resultStatus, intCompletedPrinters);
            }

            UpdateTaskProgress(taskId, configSetTaskStatus);
        }

        public ConfigSetTaskStatus GetStatus(int configSetTasksId)
        {
            ConfigSetTasksDB db = new ConfigSetTasksDB(Dsn);
            return (ConfigSetTaskStatus)db.GetStatus(configSetTasksId);
        }

        private void UpdateTaskProgress(int taskId, ConfigSetTaskStatus configSetTaskStatus)
        {
            ConfigSetTasksDB db = new ConfigSetTasksDB(Dsn);
            db.UpdateProgress(taskId, (int)configSetTaskStatus);
        }//end UpdateTaskProgress

        #endregion
    }
}
