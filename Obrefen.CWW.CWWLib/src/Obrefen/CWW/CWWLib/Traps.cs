namespace Obrefen.CWW.CWWLib
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using Microsoft.Win32;
    using Obrefen.CWW.Discovery;
    using Obrefen.CWW.Discovery.ConfigSet;

    /// <summary>
    /// Scheduler event that drains the queue of pending trap-modification tasks, one task at a
    /// time, oldest first.
    /// </summary>
    public class Traps : SchedulerEvent
    {
        /// <summary>
        /// Task currently being processed. ModifyTraps reads this field to tag every printer and
        /// task status update, so it must be set before that method runs.
        /// </summary>
        int modifyTrapsTasksID = 0;
        //Default Constructor
        [Obsolete("Don't use Traps(); use Traps( GlobalSettings GS ) instead")]
        public Traps()
            : base(false)
        {
            WakeUpEvent += new SchedulerEvent.wakeUpDelegate(Traps_WakeUpEvent);
        }

        public Traps(GlobalSettings GS)
            : base(GS, "ModifyTraps", false)
        {
            WakeUpEvent += new SchedulerEvent.wakeUpDelegate(Traps_WakeUpEvent);
        }

        /// <summary>
        /// Runs every pending task until GetEarliestPendingTask returns zero or less.
        /// devicesAttempted reflects only the last task processed, while devicesAnswered
        /// accumulates across all tasks in this wake-up. success is never set to true here.
        /// </summary>
        void Traps_WakeUpEvent(string strParam, out int devicesAttempted, out int devicesAnswered, out bool success)
        {
            devicesAttempted = 0;
            devicesAnswered = 0;
            success = false;

            ModifyTrapsTaskDB modifyTrapsDB = new ModifyTrapsTaskDB(Dsn);

            // check to see if there are any tasks to run
            modifyTrapsTasksID = modifyTrapsDB.GetEarliestPendingTask();

            while (modifyTrapsTasksID > 0)
            {
                try
                {
                    // now that we're good to go... set the task to running, and set starttime
                    modifyTrapsDB.UpdateTaskStatus(modifyTrapsTasksID, (int)ModifyTrapsTaskStatus.Running);
                    // The task is marked Running before any work starts. If the loop ends early,
                    // this leaves it out of the pending set, so an error task is not picked up
                    // again forever.
                    modifyTrapsDB.UpdateTaskStartTime(modifyTrapsTasksID, DateTime.Now);

                    // If the task row cannot be read, the operation stays at Register.
                    Traps.ModifyTrapsOperation operation = Traps.ModifyTrapsOperation.Register;
                    using (IDataReader reader = modifyTrapsDB.Get(modifyTrapsTasksID))
                    {
                        if (reader.Read())
                        {
                            operation = (Traps.ModifyTrapsOperation)getDBInt32(reader, "mt_operation");
                        }
                    }

                    List<int> printerIDs = modifyTrapsDB.GetPrinters(modifyTrapsTasksID);
                    devicesAttempted = printerIDs.Count;

                    // pass the device IDs to the modify traps routine
                    ModifyTraps(printerIDs, operation, ref devicesAnswered);
                }
                catch (SqlException ex)
                {
                    // Every handler marks the task as Error and rethrows, which ends the wake-up.
                    // Any later pending tasks wait for the next wake-up.
                    modifyTrapsDB.UpdateTaskStatus(modifyTrapsTasksID, (int)ModifyTrapsTaskStatus.Error);
                    success = false;
                    throw ex;
                }
                catch (ArgumentNullException ex)
                {
                    modifyTrapsDB.UpdateTaskStatus(modifyTrapsTasksID, (int)ModifyTrapsTaskStatus.Error);
                    success = false;
                    throw ex;
                }
                catch (ArgumentOutOfRangeException ex)
                {
                    modifyTrapsDB.UpdateTaskStatus(modifyTrapsTasksID, (int)ModifyTrapsTaskStatus.Error);
                    success = false;
                    throw ex;
                }
                catch (ArgumentException ex)
                {
                    modifyTrapsDB.UpdateTaskStatus(modifyTrapsTasksID, (int)ModifyTrapsTaskStatus.Error);
                    success = false;
                    throw ex;
                }
                catch (NotSupportedException ex)
                {
                    modifyTrapsDB.UpdateTaskStatus(modifyTrapsTasksID, (int)ModifyTrapsTaskStatus.Error);
                    success = false;
                    throw ex;
                }
                catch (TargetInvocationException ex)
                {
                    modifyTrapsDB.UpdateTaskStatus(modifyTrapsTasksID, (int)ModifyTrapsTaskStatus.Error);
                    success = false;
                    throw ex;
                }
                catch (MethodAccessException ex)
                {
                    modifyTrapsDB.UpdateTaskStatus(modifyTrapsTasksID, (int)ModifyTrapsTaskStatus.Error);
                    success = false;
                    throw ex;
                }
                catch (InvalidComObjectException ex)
                {
                    modifyTrapsDB.UpdateTaskStatus(modifyTrapsTasksID, (int)ModifyTrapsTaskStatus.Error);
                    success = false;
                    throw ex;
                }
                catch (MissingMethodException ex)
                {
                    modifyTrapsDB.UpdateTaskStatus(modifyTrapsTasksID, (int)ModifyTrapsTaskStatus.Error);
                    success = false;
                    throw ex;
                }
                catch (COMException ex)
                {
                    modifyTrapsDB.UpdateTaskStatus(modifyTrapsTasksID, (int)ModifyTrapsTaskStatus.Error);
                    success = false;
                    throw ex;
                }
                catch (TypeLoadException ex)
                {
                    modifyTrapsDB.UpdateTaskStatus(modifyTrapsTasksID, (int)ModifyTrapsTaskStatus.Error);
                    success = false;
                    throw ex;
                }
                finally
                {
                    // The end time is written on both success and failure, so every started task
                    // has a start and end time.
                    modifyTrapsDB.UpdateTaskEndTime(modifyTrapsTasksID, DateTime.Now);
                }

                // Fetched again after each task, so tasks queued while this one was running are
                // also picked up in the same wake-up.
                modifyTrapsTasksID = modifyTrapsDB.GetEarliestPendingTask();
            } // end while
        }

        /// <summary>
        /// Reads a device's current trap destinations into a table shaped by createTrapsTable. The
        /// IP address wins over the IPX address. If both are null or empty, the table is returned
        /// empty without contacting the device.
        /// </summary>
        public DataTable GetTrapsTableForDevice(string ipAddress, string ipxAddress, string getCommunityString, LanguageDictionary LangObject, string LangID)
        {
            DataTable trapsTable = createTrapsTable();
            if ((ipAddress == null || ipAddress.Length == 0) && (ipxAddress == null || ipxAddress.Length == 0))
                return trapsTable;

            string deviceAddress = "";
            if ((ipAddress != null) && (ipAddress.Length > 0))
                deviceAddress = ipAddress;
            else
                deviceAddress = ipxAddress;

            //Build the table of SNMP server clients
            TrapDeviceInfo DeviceInfo = new TrapDeviceInfo(deviceAddress, getCommunityString, null);

            SnmpTrapsWithDB trapsWithDB = new SnmpTrapsWithDB();
            if ((null != DeviceInfo))
            {
                // A null result yields an empty table, not an error.
                ArrayList clients = trapsWithDB.GetTrapInfo(DeviceInfo);
                ManufacturerType deviceType = DeviceInfo.DeviceType;

                if (clients != null)
                {
                    foreach (TrapClientInfo client in clients)
                    {
                        DataRow workRow = trapsTable.NewRow();
                        workRow["protocol"] = Common.getTrapsProtocolString(client.TrapClientAddType, LangObject, LangID);
                        workRow["destination"] = client.TrapClient;
                        workRow["port"] = client.TrapClientPort;
                        workRow["community"] = client.TrapCommunity;
                        workRow["traps"] = Common.getTrapsTypeString(client.TrapType, deviceType, LangObject, LangID);
                        // Rows start unselected so the caller can let the user pick destinations.
                        workRow["selected"] = false;
                        trapsTable.Rows.Add(workRow);
                    }
                }
            }

            return trapsTable;
        }

        /// <summary>
        /// Column order and names must match the keys written in GetTrapsTableForDevice. Every
        /// column is a string except "selected", which is Boolean.
        /// </summary>
        private DataTable createTrapsTable()
        {
            DataTable trapsTable = new DataTable("trapsTable");
            for (int i = 0; i < 6; i++)
            {
                DataColumn workColumn = new DataColumn();
                workColumn.DataType = typeof(String);

                switch (i)
                {
                    case 0:
                        workColumn.ColumnName = "protocol";
                        break;
                    case 1:
                        workColumn.ColumnName = "destination";
                        break;
                    case 2:
                        workColumn.ColumnName = "port";
                        break;
                    case 3:
                        workColumn.ColumnName = "community";
                        break;
                    case 4:
                        workColumn.ColumnName = "traps";
                        break;
                    case 5:
                        workColumn.ColumnName = "selected";
                        workColumn.DataType = typeof(Boolean);
                        break;
                }
                trapsTable.Columns.Add(workColumn);
            }

            return trapsTable;
        }

        /// <summary>
        /// Applies one register or unregister operation to each printer. It writes a per-printer
        /// status code and, at the end, the overall task status to the task in modifyTrapsTasksID.
        /// A printer ID with no device row gets no status at all. An empty list still marks the
        /// task Completed.
        /// </summary>
        public void ModifyTraps(List<int> printerIDs, Traps.ModifyTrapsOperation operation, ref int devicesAnswered)
        {
            ModifyTrapsTaskDB modifyTrapsDB = new ModifyTrapsTaskDB(Dsn);
            Device deviceObj = new Device(GS);
            DeviceDB rdb = new DeviceDB(GS.Dsn);

            // UnregisterServer is the case where both flags are false.
            bool Register = operation == Traps.ModifyTrapsOperation.Register;
            bool UnregisterAllServers = operation == Traps.ModifyTrapsOperation.UnregisterAllServers;

            TriStateType TrapsCapable;
            TrapsEnabled trapsEnabled;
            string ipAddress;
            int modifyTrapsStatusToSet; // stores the status that the modify traps row will be set to
            PrinterType printerType;

            bool Answered = false;
            bool AccessDenied = false;
            Obrefen.CWW.Discovery.DEVICESTATUS NumtrapsRetireve = 0;
            ModifyTrapsTaskStatus taskCompleteStatus = ModifyTrapsTaskStatus.Completed;
            DevicePropertyHistory historyItem = new DevicePropertyHistory(GS);

            // we will now loop once for each device... and modify its traps fields.
            foreach (int printerID in printerIDs)
            {
                using (IDataReader traps_rows = rdb.getDeviceByPrinterID(printerID))
                {
                    if (traps_rows.Read())
                    {
                        TrapsCapable = (TriStateType)getDBInt32(traps_rows, "p_trapsCapable");
                        trapsEnabled = (TrapsEnabled)getDBInt32(traps_rows, "p_trapsInstalled");
                        ipAddress = Common.getDBStringEmpty(traps_rows, "p_ipAddress");
                        printerType = (PrinterType)getDBInt32(traps_rows, "p_type");

                        // Codes 25 to 30 are the printer-level status values at or above 20.
                        // GetPrinterIcon and GetPrinterStatusString treat those as task statuses,
                        // not device statuses. Printers skipped here do not change
                        // taskCompleteStatus.
                        if (printerType == PrinterType.NonNetwork)
                        {
                            modifyTrapsStatusToSet = 25;
                        }
                        else if (printerType == PrinterType.Unsupported)
                        {
                            modifyTrapsStatusToSet = 26;
                        }
                        else if (ipAddress.Length == 0 || TrapsCapable == TriStateType.No)
                        {
                            modifyTrapsStatusToSet = 27;
                            // A missing address takes priority over a device that is not
                            // trap-capable.
                            if (ipAddress.Length == 0) modifyTrapsStatusToSet = 28;
                        }
                        else
                        {
                            // These are reset for each printer because registerTrapsSync fills
                            // them by ref and values from the previous device must not carry over.
                            Answered = false;
                            AccessDenied = false;
                            NumtrapsRetireve = 0;

                            // Marked Pending before the device call, so a slow or failed call
                            // leaves a visible in-progress state.
                            modifyTrapsDB.UpdatePrinterStatus(modifyTrapsTasksID, printerID, (int)ModifyTrapsTaskPrinterStatus.Pending);
                            Answered = deviceObj.registerTrapsSync(printerID, Register, UnregisterAllServers, null, ref AccessDenied, ref NumtrapsRetireve);

                            if (AccessDenied == true)
                            {
                                modifyTrapsStatusToSet = 29;
                            }
                            else
                            {
                                // With no access-denied result, the device status (below 20) is
                                // stored directly as the printer status. For example, code 10 on a
                                // register is turned into 30 instead.
                                modifyTrapsStatusToSet = (int)NumtrapsRetireve;
                                if (Register == true && (int)NumtrapsRetireve == 10)
                                {
                                    modifyTrapsStatusToSet = 30;
                                }
                            }

                            if (Answered == true)
                            {
                                // An answer overrides whatever failure code was worked out above.
                                modifyTrapsStatusToSet = (int)ModifyTrapsTaskPrinterStatus.Success;
                                devicesAnswered = devicesAnswered + 1;

                                // History is logged only when the stored trap state actually
                                // changed. The device row is read again after the call so the
                                // values before and after can be compared.
                                if (CWWPro)
                                {
                                    try
                                    {
                                        using (IDataReader rs = rdb.getDeviceByPrinterID(printerID))
                                        {
                                            if (rs.Read())
                                            {
                                                TrapsEnabled newTrapsEnabled = (TrapsEnabled)getDBInt32(rs, "p_trapsInstalled");
                                                if (trapsEnabled != newTrapsEnabled)
                                                {
                                                    ConfigSetResult result = new ConfigSetResult((DeviceProperty)1128, (ConfigurationResult)1, (CommunicationResponse)0, (SnmpResponse)0);
                                                    result.OldValueString = trapsEnabled.ToString();
                                                    result.NewValueString = newTrapsEnabled.ToString();
                                                    historyItem.LogResult(printerID, PrinterChangeSourceType.Bulk, null, 
                                                        Common.GetRemoteWebUser(), result);
                                                }
                                            }
                                        }
                                    }
                                    catch (SqlException ex)
                                    {
                                        // A failure to log history is recorded and swallowed so it
                                        // cannot fail the trap operation itself.
                                        ErrorLog.getInstance().logError("Error while logging change history in Traps.ModifyTraps.", ex);
                                    }
                                    catch (ArgumentNullException ex)
                                    {
                                        ErrorLog.getInstance().logError("Error while logging change history in Traps.ModifyTraps.", ex);
                                    }
                                    catch (ArgumentOutOfRangeException ex)
                                    {
                                        ErrorLog.getInstance().logError("Error while logging change history in Traps.ModifyTraps.", ex);
                                    }
                                    catch (ArgumentException ex)
                                    {
                                        ErrorLog.getInstance().logError("Error while logging change history in Traps.ModifyTraps.", ex);
                                    }
                                    catch (NotSupportedException ex)
                                    {
                                        ErrorLog.getInstance().logError("Error while logging change history in Traps.ModifyTraps.", ex);
                                    }
                                    catch (TargetInvocationException ex)
                                    {
                                        ErrorLog.getInstance().logError("Error while logging change history in Traps.ModifyTraps.", ex);
                                    }
                                    catch (MethodAccessException ex)
                                    {
                                        ErrorLog.getInstance().logError("Error while logging change history in Traps.ModifyTraps.", ex);
                                    }
                                    catch (InvalidComObjectException ex)
                                    {
                                        ErrorLog.getInstance().logError("Error while logging change history in Traps.ModifyTraps.", ex);
                                    }
                                    catch (MissingMethodException ex)
                                    {
                                        ErrorLog.getInstance().logError("Error while logging change history in Traps.ModifyTraps.", ex);
                                    }
                                    catch (COMException ex)
                                    {
                                        ErrorLog.getInstance().logError("Error while logging change history in Traps.ModifyTraps.", ex);
                                    }
                                    catch (TypeLoadException ex)
                                    {
                                        ErrorLog.getInstance().logError("Error while logging change history in Traps.ModifyTraps.", ex);
                                    }
                                }
                            }
                            else
                            {
                                // One unanswered device marks the whole task CompletedErrors, but
                                // the remaining printers are still processed.
                                taskCompleteStatus = ModifyTrapsTaskStatus.CompletedErrors;
                            }
                        } // end if/else

                        modifyTrapsDB.UpdatePrinterStatus(modifyTrapsTasksID, printerID, modifyTrapsStatusToSet);
                    } // end if reader.read
                } // end using data reader - traps_rows
            }

            modifyTrapsDB.UpdateTaskStatus(modifyTrapsTasksID, (int)taskCompleteStatus);
        }

        /// <summary>
        /// Values below 20 are device statuses, where only 1, 6 and 9 count as OK. Values at or
        /// above 20 are task printer statuses. Anything unmatched shows the Error icon.
        /// </summary>
        public IconType GetPrinterIcon(int status)
        {
            IconType icon = IconType.Error;

            if (status < 20)
            {
                // icon type is based on value of e_status as stored in the DB
                if (status == 1 || status == 6 || status == 9)
                {
                    icon = IconType.Okay;
                }
            }
            else
            {
                ModifyTrapsTaskPrinterStatus modifyTrapsPrinterStatus = (ModifyTrapsTaskPrinterStatus)status;

                if (modifyTrapsPrinterStatus == ModifyTrapsTaskPrinterStatus.Success)
                {
                    icon = IconType.Okay;
                }
                else if (modifyTrapsPrinterStatus == ModifyTrapsTaskPrinterStatus.Pending)
                {
                    icon = IconType.Warning;
                }
                else if (modifyTrapsPrinterStatus == ModifyTrapsTaskPrinterStatus.Running)
                {
                    icon = IconType.None;
                }
            }
            return icon;
        }

        /// <summary>
        /// Uses the same split at 20 as GetPrinterIcon. A value of 20 or more that is not listed
        /// returns an empty string.
        /// </summary>
        public String GetPrinterStatusString(int status)
        {
            string statusString = "";
            if (status < 20)
            {
                return Common.GetTrapErrorString(LangObject, LangID, (Obrefen.CWW.Discovery.DEVICESTATUS)status);
            }
            else
            {
                switch ((ModifyTrapsTaskPrinterStatus)status)
                {
                    case ModifyTrapsTaskPrinterStatus.Pending:
                        statusString = getString("SDE_PENDING");
                        break;
                    case ModifyTrapsTaskPrinterStatus.Success:
                        statusString = getString("SDE_SUCCESS");
                        break;
                    case ModifyTrapsTaskPrinterStatus.Running:
                        statusString = getString("SDE_RUNNING");
                        break;
                    case ModifyTrapsTaskPrinterStatus.NonNetwork:
                        statusString = getString("SDE_FEATURE_CANNOT_BE1");
                        break;
                    case ModifyTrapsTaskPrinterStatus.Unsupported:
                        statusString = getString("SDE_FEATURE_CANNOT_BE");
                        break;
                    case ModifyTrapsTaskPrinterStatus.TrapsUnsupported:
                        statusString = getString("SDE_TRAPS_NOT_SUPPORTED");
                        break;
                    case ModifyTrapsTaskPrinterStatus.NoIPAddress:
                        statusString = getString("SDE_TRAPS_NOT_SUPPORTED1");
                        break;
                    case ModifyTrapsTaskPrinterStatus.NoResponse:
                        statusString = getString("SDE_REQUESTED_TRAP_OPERATION");
                        break;
                    case ModifyTrapsTaskPrinterStatus.TrapTableFull:
                        statusString = getString("SDE_DEVICES_TRAP_TABLE");
                        break;
                }
                return statusString;
            }
        }

        public static ManufacturerType GetTrapDeviceType(string sysObjectID)
        {
            ManufacturerType deviceManufacturer;
            deviceManufacturer = Obrefen.CWW.Discovery.DeviceIdentification.GetDeviceType(sysObjectID);
            return deviceManufacturer;
        }

        /// <summary>
        /// Holds an operation with matching success and failure tables. The failure table is a
        /// clone, so both always have the same columns.
        /// </summary>
        public class ModifyTrapsResults
        {
            public Traps.ModifyTrapsOperation operation;
            public DataTable successTable;
            public DataTable failureTable;

            public ModifyTrapsResults()
            {
                successTable = new DataTable("successTable");

                DataColumn workColumn = new DataColumn();
                workColumn.DataType = System.Type.GetType("System.String");
                workColumn.ColumnName = "printerName";
                successTable.Columns.Add(workColumn);

                workColumn = new DataColumn();
                workColumn.DataType = System.Type.GetType("System.String");
                workColumn.ColumnName = "ipAddress";
                successTable.Columns.Add(workColumn);

                workColumn = new DataColumn();
                workColumn.DataType = System.Type.GetType("System.String");
                workColumn.ColumnName = "model";
                successTable.Columns.Add(workColumn);

                workColumn = new DataColumn();
                workColumn.DataType = System.Type.GetType("System.String");
                workColumn.ColumnName = "image";
                successTable.Columns.Add(workColumn);

                workColumn = new DataColumn();
                workColumn.DataType = System.Type.GetType("System.String");
                workColumn.ColumnName = "result";
                successTable.Columns.Add(workColumn);

                // Clone copies the schema only, not the rows, so it must run after all columns are
                // added.
                failureTable = successTable.Clone();
                failureTable.TableName = "failureTable";
            }
        }

        /// <summary>
        /// A printer row's state while its trap change is under way, in the ModifyTrapsTaskPrinterStatus numbers the run
        /// stores: queued (the state the modify-traps page inserts the rows with), or being changed.
        /// </summary>
        public enum TrapConfigState
        {
            InProgress = ModifyTrapsTaskPrinterStatus.Pending,
            InProgressUnknown = ModifyTrapsTaskPrinterStatus.Running
        }

        public enum ModifyTrapsOperation
        {
            Register = 0,
            UnregisterServer,
            UnregisterAllServers,
            // the modify-traps pages' names
            Update = Register, Clear = UnregisterServer, ClearAll = UnregisterAllServers
        }
    }
}
