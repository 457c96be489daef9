using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using Microsoft.Win32;
using System.Data;
using System.Configuration;

using Obrefen.Scheduler;
using Obrefen.CWW.Discovery;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Schedules and performs printer reset tasks.
    /// </summary>
    public class SchedResetPrinters : SchedulerEvent
    {
        #region Constructors

        [Obsolete("Don't use ScheduledEvent(); use SchedulerEvent( GlobalSettings GS, string eventName ) instead")]
        public SchedResetPrinters() : base( false ) 
        {
            WakeUpEvent += new wakeUpDelegate(PrinterReset_WakeUpEvent);
        }

        public SchedResetPrinters(GlobalSettings GS) : base(GS, "PrinterReset", false) 
        {
            WakeUpEvent += new wakeUpDelegate(PrinterReset_WakeUpEvent);
        }
        #endregion

        /// <summary>
        /// Returns the ID of the earliest pending reset task, which can belong to an earlier insert
        /// and not this one. Returns -1 if the event schedule fails to save or one of the listed
        /// exceptions is thrown.
        /// </summary>
        public int InsertTaskToDB(List<int> printerIDs, DateTime ScheduledTime)
        {

                int PrintersResetTaskID = -1;
                try
                {
                    ResetPrintersTasksDB prtRestTasksDB = new ResetPrintersTasksDB(GS.Dsn);
                    PrintersResetTaskID = prtRestTasksDB.Insert(printerIDs, ScheduledTime);
                    DateTime StartExecutionTime;
                    // Overwrites the inserted ID, so the event is always scheduled for whichever
                    // pending task comes first.
                    PrintersResetTaskID = prtRestTasksDB.GetEarliestPendingTask(out StartExecutionTime);

                    if (PrintersResetTaskID > 0)
                    {
                        NextScheduledTime = StartExecutionTime;
                        IntervalType = IntervalEnum.OnceOnly;
                        // ClassName is saved with the event record under this exact type name.
                        ClassName = "SchedResetPrinters";
                        if (!Save())
                        {
                            ErrorLog.getInstance().logError("Schedule Printer Reset event failed");
                            PrintersResetTaskID = -1;
                        }
                    }

                    return PrintersResetTaskID;
                }
                catch (ArgumentException ae)
                {
                    ErrorLog.getInstance().logError("CWWLib.SchedResetPrinters.InsertTaskToDB", ae);
                    return -1;
                }
                catch (InvalidCastException ice)
                {
                    ErrorLog.getInstance().logError("CWWLib.SchedResetPrinters.InsertTaskToDB", ice);
                    return -1;
                }
                catch (NotSupportedException ns)
                {
                    ErrorLog.getInstance().logError("CWWLib.SchedResetPrinters.InsertTaskToDB", ns);
                    return -1;
                }
                catch (SqlException se)
                {
                    ErrorLog.getInstance().logError("CWWLib.SchedResetPrinters.InsertTaskToDB", se);
                    return -1;
                }
                catch (InvalidOperationException ioe)
                {
                    ErrorLog.getInstance().logError("CWWLib.SchedResetPrinters.InsertTaskToDB", ioe);
                    return -1;
                }
                catch (ConfigurationException ce)
                {
                    ErrorLog.getInstance().logError("CWWLib.SchedResetPrinters.InsertTaskToDB", ce);
                    return -1;
                }
                catch (IOException ioe)
                {
                    ErrorLog.getInstance().logError("CWWLib.SchedResetPrinters.InsertTaskToDB", ioe);
                    return -1;
                }
                catch (OverflowException ofe)
                {
                    ErrorLog.getInstance().logError("CWWLib.SchedResetPrinters.InsertTaskToDB", ofe);
                    return -1;
                }
                catch (FormatException fe)
                {
                    ErrorLog.getInstance().logError("CWWLib.SchedResetPrinters.InsertTaskToDB", fe);
                    return -1;
                }

        }

        /// <summary>
        /// Runs every due reset task in order, earliest first, until none is pending or the next
        /// one lies in the future. The success output reflects only the last task that ran.
        /// </summary>
        private void PrinterReset_WakeUpEvent(string strParam, out int devicesAttempted, out int devicesAnswered, out bool success)
        {
            devicesAttempted = 0;
            devicesAnswered = 0;
            success = false;

            DateTime StartExecutionTime;

            ResetPrintersTasksDB prtRestTasksDB = new ResetPrintersTasksDB(Dsn);
            int taskId = prtRestTasksDB.GetEarliestPendingTask(out StartExecutionTime);

            // The loop asks again for the earliest pending task after each run, so a task only
            // leaves the loop by changing status.
            while (taskId > 0 && StartExecutionTime <= DateTime.Now)
            {
                try
                {
                    prtRestTasksDB.UpdateTaskStatus(taskId, (int)resetPrintersTaskStatus.Running);
                    prtRestTasksDB.UpdateTaskStartTime(taskId, DateTime.Now);

                    // taskId is an integer read from the database, so it is concatenated into the
                    // SQL text.
                    string query = "SELECT prts_printerID from printerResetTasksStatus WHERE prts_printerResetTasksID = " + taskId.ToString();
                    List<SetDeviceProperties.PrinterReboot> printerReboot = new List<SetDeviceProperties.PrinterReboot>();

                    using (System.Data.IDataReader rdr =
                        Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlHelper.ExecuteReader(Dsn, System.Data.CommandType.Text, query))
                    {
                        while (rdr.Read())
                        {
                            SetDeviceProperties.PrinterReboot printerRB = new SetDeviceProperties.PrinterReboot();
                            printerRB.printerID = getDBInt32(rdr, "prts_printerID");
                            printerReboot.Add(printerRB);
                        }
                    }

                    // RebootPrinters fills in each entry's status; those statuses are written back
                    // per printer below.
                    success = SetDeviceProperties.RebootPrinters(GS, printerReboot);

                    foreach (SetDeviceProperties.PrinterReboot pr in printerReboot)
                    {
                        prtRestTasksDB.UpdatePrinterStatus(pr.printerID, taskId, (int)pr.status);
                    }
                }
                catch (Exception e)
                {
                    prtRestTasksDB.UpdateTaskStatus(taskId, (int)resetPrintersTaskStatus.UnhandledError);
                    success = false;
                    // "throw e" resets the stack trace. The finally block still runs afterwards
                    // and marks the task Complete, replacing the Failed status written just above.
                    throw e;
                }
                finally
                {
                    // Runs on every path, so a task never stays InProcess and the loop cannot pick
                    // it up a second time.
                    prtRestTasksDB.UpdateTaskStatus(taskId, (int)resetPrintersTaskStatus.Completed);
                    prtRestTasksDB.UpdateTaskEndTime(taskId, DateTime.Now);
                }

                taskId = prtRestTasksDB.GetEarliestPendingTask(out StartExecutionTime);
                // Reschedules the event for the next pending task, even one that is already due
                // and will be run by this same loop.
                if (taskId > 0)
                {
                    NextScheduledTime = StartExecutionTime;
                    IntervalType = IntervalEnum.OnceOnly;
                    Save();
                }
            }
        }

        #region Status
        /// <summary>
        /// Okay, Warning and None are only for OkResponse, Pending and Resetting; any other value,
        /// including ones outside the enum, gives Error.
        /// </summary>
        public IconType GetPrinterIcon(int status)
        {
            IconType icon = IconType.Error;

            resetPrintersTaskPrinterStatus printerStatus = (resetPrintersTaskPrinterStatus)status;

            if (printerStatus == resetPrintersTaskPrinterStatus.OkResponse )
            {
                icon = IconType.Okay;
            }
            else if (printerStatus == resetPrintersTaskPrinterStatus.Pending )
            {
                icon = IconType.Warning;
            }
            else if (printerStatus == resetPrintersTaskPrinterStatus.Resetting )
            {
                icon = IconType.None;
            }

            return icon;
        }

        /// <summary>
        /// Status values that no case covers give an empty string.
        /// </summary>
        public string GetPrinterStatusString(int status)
        {
            string statusString = "";
            switch ((resetPrintersTaskPrinterStatus)status)
            {
                case resetPrintersTaskPrinterStatus.MACAddrMismatch:
                    statusString = getString("SDE_UNKNOWN_ERROR_ONE");  /* Unknown error (1). */
                    break;
                case resetPrintersTaskPrinterStatus.NoResponse:
                    statusString = getString("SDE_NO_RESPONSE_FROM");  /* No response from device. */
                    break;
                case resetPrintersTaskPrinterStatus.NoSysObjID:
                    statusString = getString("SDE_UNKNOWN_ERROR_ONE");  /* Unknown error. */
                    break;
                case resetPrintersTaskPrinterStatus.OkResponse:
                    statusString = getString("SDE_RESET_SENT");  /* Reset command sent. */
                    break;
                case resetPrintersTaskPrinterStatus.Pending:
                    statusString = getString("SDE_PENDING"); /* Pending. */
                    break;
                case resetPrintersTaskPrinterStatus.RequestNotSupported:
                    statusString = getString("SDE_UNKNOWN_ERROR_ONE");  /* Unknown error. */
                    break;
                case resetPrintersTaskPrinterStatus.Resetting:
                    statusString = getString("SDE_RESETTING");  /* Resetting. */
                    break;
                case resetPrintersTaskPrinterStatus.SetFailed:
                    statusString = getString("SDE_INVALID_SNMP_SET");  /* Invalid SNMP set community name. */
                    break;
                case resetPrintersTaskPrinterStatus.snmpV3InternalError:
                    statusString = getString("SDE_SNMPV3RELATED_ERROR_OCCURRED");  /* An SNMPv3 related error occurred. */
                    break;
                case resetPrintersTaskPrinterStatus.snmpV3InvalidAuthKey:
                    statusString = getString("SDE_AUTHENTICATION_KEY_DOES");  /* Authentication key does not match - check again. */
                    break;
                case resetPrintersTaskPrinterStatus.snmpV3InvalidContextName:
                    statusString = getString("SDE_ENTER_CONTEXT_NAME");  /* Enter a valid context name. */
                    break;
                case resetPrintersTaskPrinterStatus.snmpV3InvalidPrivacyKey:
                    statusString = getString("SDE_PRIVACY_KEY_DOES");  /* Privacy key does not match - check again. */
                    break;
                case resetPrintersTaskPrinterStatus.snmpV3WrongUserName:
                    statusString = getString("SDE_SPECIFIED_USER_NAME");  /* Specified user name was not found on the device. */
                    break;
                case resetPrintersTaskPrinterStatus.Stopped:
                    statusString = getString("SDE_STOPPED1");  /* Failed */
                    break;
                case resetPrintersTaskPrinterStatus.UnknownGetCommStr:
                    statusString = getString("SDE_INVALID_SNMP_GET");  /* Invalid SNMP get community name. */
                    break;
                case resetPrintersTaskPrinterStatus.UnknownSetCommStr:
                    statusString = getString("SDE_INVALID_SNMP_SET");  /* Invalid SNMP set community name. */
                    break;
            }
            return statusString;
        }

        #endregion
    }
}
