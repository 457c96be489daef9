using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Collections;
using Obrefen.CWW.DiscoveryDb.Services;
using Obrefen.CWW.DiscoveryDb.Entities;
using System.Globalization;

namespace Obrefen.CWW.Discovery
{
    /// <summary>
    /// Collects power-state timeouts, the power-state change log and the power meters for every
    /// device answered by one bulk SNMP request, and attaches the result to that device's entry in
    /// the shared result table.
    /// </summary>
    public class PowerUsage : DeviceStatusBase,IPowerUsage
    {
        public PowerUsage(IDevStatusCommunicator devComm,DeviceStatusCommon commFunctions):base(devComm, commFunctions) { }    
        public void Get_PowerUsage()
        {
            // Table roots for the timeouts (from, to, value), the meter group and the log group;
            // bulk-get walks each root, so every row comes back without naming its index.
            string[] strOids = { "1.3.6.1.4.1.2699.1.6.1.7.1.1.3.1", "1.3.6.1.4.1.2699.1.6.1.7.1.1.2.1", "1.3.6.1.4.1.2699.1.6.1.7.1.1.5.1", "1.3.6.1.4.1.2699.1.6.1.11", "1.3.6.1.4.1.2699.1.6.1.3" };

            // The second argument is passed as 50 to the bulk request; all later reads come from
            // the collections this call fills.
            m_Comm.PerformSnmpOPeration(Obrefen.Infra.PDUTYPE.SnmpBulk, 50, strOids);

            // Shared out value for every GetItem call; it is overwritten on each read, so each
            // check reads the syntax of the value just fetched.
            int Syntax = 0;

            for (int deviceCounter = 0; deviceCounter < m_Comm.SocketComm.OutputDevCollection.Count; deviceCounter++)
            {
                string strIP = null;
                // A failure for one device is logged and the loop moves on, so one bad reply never
                // stops the other devices; exception types not listed here still escape.
                try
                {
                    strIP = m_Comm.SocketComm.OutputDevCollection.get_Key(deviceCounter);
                    Obrefen.Infra.Snmp.IOidCollection collData = m_Comm.SocketComm.OutputDevCollection[strIP];
                    // The IP maps to an index in the result table; element 0 of that list must be
                    // the DiscoveryInfo for the device.
                    ArrayList deviceArraylist = (ArrayList)m_Comm.ResultHashTable[(int)m_Comm.ReverseLookUpHashTable[strIP]];
                    DiscoveryInfo xrxdetails = (DiscoveryInfo)deviceArraylist[0];

                    PowerUsageDetails powerUsageDetails = new PowerUsageDetails();
                    // Taken once per device, so devices polled in one run can carry slightly
                    // different poll times.
                    powerUsageDetails.PollDate = DateTime.Now;
                    var timeoutAndPowerStateLog = ProcessData(collData);
                    powerUsageDetails.TimeOuts = timeoutAndPowerStateLog.Item1;
                    powerUsageDetails.PowerStateLog = ProcessLogEntries(timeoutAndPowerStateLog.Item2);

                    object objtempval = collData.GetItem("1.3.6.1.4.1.2699.1.6.1.11.1.1.4.1", ref Syntax);

                    // A meter is stored only when the reply carries syntax 3; any other type
                    // leaves the field at its default.
                    if (objtempval != null && Syntax == 3)
                    {
                        powerUsageDetails.CurrentMonthMeter = Convert.ToInt64(objtempval);
                    }

                    objtempval = collData.GetItem("1.3.6.1.4.1.2699.1.6.1.11.1.1.5.1", ref Syntax);

                    if (objtempval != null && Syntax == 3)
                    {
                        powerUsageDetails.PreviousMonthMeter = Convert.ToInt64(objtempval);
                    }

                    objtempval = collData.GetItem("1.3.6.1.4.1.2699.1.6.1.11.1.1.6.1", ref Syntax);

                    if (objtempval != null && Syntax == 3)
                    {
                        powerUsageDetails.LifeTimeMeter = Convert.ToInt64(objtempval);
                    }

                    // Status and details are written only after every read above has passed; a
                    // caught exception leaves the entry unchanged.
                    xrxdetails.Status = CTalriraDevStatus.READY;
                    // Writes the updated DiscoveryInfo back at index 0 and appends the details
                    // after it, so callers find them by position.
                    deviceArraylist[0] = xrxdetails;
                    deviceArraylist.Add(powerUsageDetails);
                }
                catch (ArgumentException e)
                {
                    m_Comm.Log("For Address: " + strIP + " Exception occured:" + e.ToString(), System.Diagnostics.EventLogEntryType.Error);
                }
                catch (FormatException e)
                {
                    m_Comm.Log("For Address: " + strIP + " Exception occured:" + e.ToString(), System.Diagnostics.EventLogEntryType.Error);
                }
                catch (OverflowException e)
                {
                    m_Comm.Log("For Address: " + strIP + " Exception occured:" + e.ToString(), System.Diagnostics.EventLogEntryType.Error);
                }
                catch (NotSupportedException e)
                {
                    m_Comm.Log("For Address: " + strIP + " Exception occured:" + e.ToString(), System.Diagnostics.EventLogEntryType.Error);
                }

            }
        }

        /// <summary>
        /// Walks every returned OID once and builds one timeout per timeout-table row and one log
        /// entry per log-table row, keyed by the row index after the column prefix.
        /// </summary>
        Tuple<List<TimeOut>, List<PowerStateLogEntry>> ProcessData(Obrefen.Infra.Snmp.IOidCollection xerData)
        {
            List<TimeOut> powerTimeouts = new List<TimeOut>();
            List<PowerStateLogEntry> powerLog = new List<PowerStateLogEntry>();
            int syntax = 0;

            for (int itreation = 0; itreation < xerData.Count; itreation++)
            {
                string oidString = null;
                // A bad row is logged and skipped; the rows before and after it are still kept.
                try
                {

                    oidString = xerData.get_Key(itreation);
                    object objtempval;

                    // The trailing dot keeps the match to rows of this column and excludes longer
                    // column numbers that share the prefix.
                    if (oidString.StartsWith("1.3.6.1.4.1.2699.1.6.1.7.1.1.3.1."))
                    {
                        TimeOut powerTimeOut = new TimeOut();
                        // The last OID part is the row index; the same index reads the other
                        // columns of that row.
                        string suffix = oidString.Split('.').Last();

                        objtempval = xerData.GetItem("1.3.6.1.4.1.2699.1.6.1.7.1.1.3.1." + suffix, ref syntax);

                        // Integer columns count only when tagged syntax 2; a missing column leaves
                        // that field at its default but the timeout is still added.
                        if (objtempval != null && syntax == 2)
                        {
                            powerTimeOut.From = (PowerState)Convert.ToInt32(objtempval);
                        }

                        objtempval = xerData.GetItem("1.3.6.1.4.1.2699.1.6.1.7.1.1.2.1." + suffix, ref syntax);

                        if (objtempval != null && syntax == 2)
                        {
                            powerTimeOut.To = (PowerState)Convert.ToInt32(objtempval);
                        }

                        objtempval = xerData.GetItem("1.3.6.1.4.1.2699.1.6.1.7.1.1.5.1." + suffix, ref syntax);

                        if (objtempval != null && syntax == 2)
                        {
                            powerTimeOut.Value = Convert.ToInt32(objtempval);
                        }
                        powerTimeouts.Add(powerTimeOut);
                    }

                    if (oidString.StartsWith("1.3.6.1.4.1.2699.1.6.1.3.1.1.3."))
                    {
                        PowerStateLogEntry entry = new PowerStateLogEntry();
                        string suffix = oidString.Substring("1.3.6.1.4.1.2699.1.6.1.3.1.1.3.".Length);
                        // Set before the call; GetItem overwrites it, so the check after it tests
                        // the reply's type.
                        syntax = 4;
                        objtempval = xerData.GetItem("1.3.6.1.4.1.2699.1.6.1.3.1.1.3." + suffix, ref syntax);
                        PowerState state;
                        if (objtempval != null && syntax == 4)
                        {
                            // Spaces are removed and case is ignored so a text such as "low power"
                            // parses as LowPower; text that fails to parse leaves State at its
                            // default.
                            if (PowerState.TryParse(Convert.ToString(objtempval).Replace(" ", ""), true, out state))
                                entry.State = state;
                        }

                        syntax = 5;
                        objtempval = xerData.GetItem("1.3.6.1.4.1.2699.1.6.1.3.1.1.4." + suffix, ref syntax);

                        if (objtempval != null && syntax == 5)
                        {
                            // The time is read only for entries whose state parsed, so an unparsed
                            // entry keeps the default time and falls out of every month filter.
                            if (entry.State != default(PowerState))
                            {
                                string time = Convert.ToString(objtempval);
                                // An all-zero timestamp stands for "not set" and is skipped, since
                                // it would not form a valid DateTime.
                                if (time != string.Empty && time != "00-00-00-00-00-00-00-00")
                                {
                                    entry.StateChangedTime = HextToDate(time);
                                }
                            }
                        }

                        // Added even when state or time is missing; the month filters later drop
                        // entries whose time is the default.
                        powerLog.Add(entry);
                    }

                }
                catch (ArgumentException e)
                {
                    m_Comm.Log("Timeout data processing: Exception occured:" + e.ToString(), System.Diagnostics.EventLogEntryType.Error);
                }
                catch (FormatException e)
                {
                    m_Comm.Log("Timeout data processing: Exception occured:" + e.ToString(), System.Diagnostics.EventLogEntryType.Error);
                }
                catch (OverflowException e)
                {
                    m_Comm.Log("Timeout data processing: Exception occured:" + e.ToString(), System.Diagnostics.EventLogEntryType.Error);
                }
                catch (NotSupportedException e)
                {
                    m_Comm.Log("Timeout data processing: Exception occured:" + e.ToString(), System.Diagnostics.EventLogEntryType.Error);
                }
            }
            return new Tuple<List<TimeOut>, List<PowerStateLogEntry>>(powerTimeouts, powerLog);
        }

        /// <summary>
        /// Totals the seconds spent in each state: each entry's state lasts until the next entry's
        /// time. Example: Idle at 10:00:00 then Sleep at 10:05:00 adds 300 to idle time.
        /// </summary>
        private PowerStateLog ProcessLogEntries(List<PowerStateLogEntry> logEntries)
        {
            //Process Previous Months Records
            List<PowerStateLogEntry> previousMonthOrderedRecords = PreparePrevoiusMonthLogData(logEntries);

            PowerStateLog result = new PowerStateLog();

            // Starts at 1 because each step needs the entry before it; lists of fewer than two
            // entries add nothing.
            for (int i = 1; i < previousMonthOrderedRecords.Count; i++)
            {
                // The state of the earlier entry gets the time, so the last entry only closes the
                // span before it.
                switch (previousMonthOrderedRecords[i - 1].State)
                {
                    case PowerState.Idle:
                        result.IdleTimeInSocondsPreviousMonth += (previousMonthOrderedRecords[i].StateChangedTime - previousMonthOrderedRecords[i - 1].StateChangedTime).TotalSeconds;
                        break;
                    case PowerState.Scan:
                        result.ScanTimeInSocondsPreviousMonth += (previousMonthOrderedRecords[i].StateChangedTime - previousMonthOrderedRecords[i - 1].StateChangedTime).TotalSeconds;
                        break;
                    case PowerState.Mark:
                        result.MarkTimeInSocondsPreviousMonth += (previousMonthOrderedRecords[i].StateChangedTime - previousMonthOrderedRecords[i - 1].StateChangedTime).TotalSeconds;
                        break;
                    case PowerState.ScanAndMark:
                        result.MarkAndScanTimeInSocondsPreviousMonth += (previousMonthOrderedRecords[i].StateChangedTime - previousMonthOrderedRecords[i - 1].StateChangedTime).TotalSeconds;
                        break;
                    case PowerState.LowPower:
                        result.LowPowerInSocondsPreviousMonth += (previousMonthOrderedRecords[i].StateChangedTime - previousMonthOrderedRecords[i - 1].StateChangedTime).TotalSeconds;
                        break;
                    case PowerState.Sleep:
                        result.SleepTimeInSocondsPreviousMonth += (previousMonthOrderedRecords[i].StateChangedTime - previousMonthOrderedRecords[i - 1].StateChangedTime).TotalSeconds;
                        break;
                    case PowerState.Hibernate:
                        result.HibernateTimeInSocondsPreviousMonth += (previousMonthOrderedRecords[i].StateChangedTime - previousMonthOrderedRecords[i - 1].StateChangedTime).TotalSeconds;
                        break;
                }
            }

            //Process Current Months Records
            List<PowerStateLogEntry> currentMonthlogRecords = PrepareCurrentMonthLogData(logEntries);

            // The current-month list has no closing entry, so time after the last change is not
            // counted.
            for (int i = 1; i < currentMonthlogRecords.Count; i++)
            {
                switch (currentMonthlogRecords[i - 1].State)
                {
                    case PowerState.Idle:
                        result.IdleTimeInSocondsCurrentMonth += (currentMonthlogRecords[i].StateChangedTime - currentMonthlogRecords[i - 1].StateChangedTime).TotalSeconds;
                        break;
                    case PowerState.Scan:
                        result.ScanTimeInSocondsCurrentMonth += (currentMonthlogRecords[i].StateChangedTime - currentMonthlogRecords[i - 1].StateChangedTime).TotalSeconds;
                        break;
                    case PowerState.Mark:
                        result.MarkTimeInSocondsCurrentMonth += (currentMonthlogRecords[i].StateChangedTime - currentMonthlogRecords[i - 1].StateChangedTime).TotalSeconds;
                        break;
                    case PowerState.ScanAndMark:
                        result.MarkAndScanTimeInSocondsCurrentMonth += (currentMonthlogRecords[i].StateChangedTime - currentMonthlogRecords[i - 1].StateChangedTime).TotalSeconds;
                        break;
                    case PowerState.LowPower:
                        result.LowPowerTimeInSocondsCurrentMonth += (currentMonthlogRecords[i].StateChangedTime - currentMonthlogRecords[i - 1].StateChangedTime).TotalSeconds;
                        break;
                    case PowerState.Sleep:
                        result.SleepTimeInSocondsCurrentMonth += (currentMonthlogRecords[i].StateChangedTime - currentMonthlogRecords[i - 1].StateChangedTime).TotalSeconds;
                        break;
                    case PowerState.Hibernate:
                        result.HibernateTimeInSocondsCurrentMonth += (currentMonthlogRecords[i].StateChangedTime - currentMonthlogRecords[i - 1].StateChangedTime).TotalSeconds;
                        break;
                }
            }
            return result;
        }



        /// <summary>
        /// Returns the previous month's entries in time order, padded with a start at the 1st
        /// 00:00:00 and an end at the last day 23:59:59 so the whole month is covered; an empty
        /// month stays empty.
        /// </summary>
        private List<PowerStateLogEntry> PreparePrevoiusMonthLogData(List<PowerStateLogEntry> logEntries)
        {
            // Months and years are compared apart, so a January poll reaches back to December of
            // the year before.
            DateTime previousMonth = DateTime.Now.AddMonths(-1);

            //Filtering and Ordering log for only previous month
            List<PowerStateLogEntry> previousMonthOrderedRecordsExceptLast = logEntries
                                                            .Where(l => l.StateChangedTime.Month == previousMonth.Month && l.StateChangedTime.Year == previousMonth.Year)
                                                            .OrderBy(l => l.StateChangedTime).ToList();

            // With no entries in the month no padding is added and all previous-month totals stay
            // 0.
            if (previousMonthOrderedRecordsExceptLast.Count > 0)
            {
                //Add InitialLog at the start for the Missing Month's First Day Log
                DateTime prevMonthInitialLogTime = new DateTime(previousMonth.Year, previousMonth.Month, 1, 0, 0, 0);
                // The opening state is carried over from the last entry two months back, or Idle
                // when there is none.
                if (!previousMonthOrderedRecordsExceptLast.Any(t => t.StateChangedTime == prevMonthInitialLogTime))
                {
                    DateTime dateutilityToGetLastStatesBeforeTwoMonths = DateTime.Now.AddMonths(-2);
                    PowerState prevMonthInitalState = PowerState.Idle;
                    if (logEntries.Any(l => l.StateChangedTime.Month == dateutilityToGetLastStatesBeforeTwoMonths.Month && l.StateChangedTime.Year == dateutilityToGetLastStatesBeforeTwoMonths.Year))
                    {
                        prevMonthInitalState = logEntries.OrderBy(l => l.StateChangedTime).Last(l => l.StateChangedTime.Month == dateutilityToGetLastStatesBeforeTwoMonths.Month && l.StateChangedTime.Year == dateutilityToGetLastStatesBeforeTwoMonths.Year).State;
                    }
                    PowerStateLogEntry prevMonthInitalLog = new PowerStateLogEntry() { State = prevMonthInitalState, StateChangedTime = prevMonthInitialLogTime };

                    previousMonthOrderedRecordsExceptLast.Insert(0, prevMonthInitalLog);
                }

                //Add FinalLog at the end for the Missing Month's Last Day Log
                int daysInPrevMonth = DateTime.DaysInMonth(previousMonth.Year, previousMonth.Month);
                // Example: for February 2024 this is the 29th at 23:59:59; the last second of the
                // month is not counted.
                DateTime prevMonthFinalalLogTime = new DateTime(previousMonth.Year, previousMonth.Month, daysInPrevMonth, 23, 59, 59);
                PowerState prevMonthEndState = PowerState.Idle;
                if (!previousMonthOrderedRecordsExceptLast.Any(t => t.StateChangedTime == prevMonthFinalalLogTime))
                {
                    // The end entry takes the state of the last real entry, so that state runs to
                    // month end; if an entry already sits at that exact time, Idle is used.
                    prevMonthEndState = previousMonthOrderedRecordsExceptLast.OrderBy(l => l.StateChangedTime).Last().State;
                }
                PowerStateLogEntry prevMonthFinalLog = new PowerStateLogEntry() { State = prevMonthEndState, StateChangedTime = prevMonthFinalalLogTime };
                previousMonthOrderedRecordsExceptLast.Add(prevMonthFinalLog);
            }
            return previousMonthOrderedRecordsExceptLast;
        }
        /// <summary>
        /// Returns this month's entries in time order, starting with an entry at the 1st 00:00:00
        /// whose state is the last one from the previous month, or Idle.
        /// </summary>
        private List<PowerStateLogEntry> PrepareCurrentMonthLogData(List<PowerStateLogEntry> logEntries)
        {
            // DateTime.Now is read again in the filter below; a poll across midnight at month end
            // could give the two reads different months.
            DateTime curMonthInitialLogTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1, 0, 0, 0);

            //Filtering and Ordering log for only Current month
            List<PowerStateLogEntry> curMonthRecords = logEntries
                                                            .Where(l => l.StateChangedTime.Month == DateTime.Now.Month && l.StateChangedTime.Year == DateTime.Now.Year)
                                                            .OrderBy(l => l.StateChangedTime).ToList();

            //Add Logs to track the Jump (from Last Log of Previous Month to First log of Current Month) in month.
            if (!curMonthRecords.Any(t => t.StateChangedTime == curMonthInitialLogTime))
            {
                // Only the month and year of this value are used, to find the last state carried
                // over into this month.
                DateTime dateTimePreviousMonthInitalLog = DateTime.Now.AddMonths(-1);
                PowerState curMonthInitalState = PowerState.Idle;
                if (logEntries.Any(l => l.StateChangedTime.Month == dateTimePreviousMonthInitalLog.Month && l.StateChangedTime.Year == dateTimePreviousMonthInitalLog.Year))
                {
                    curMonthInitalState = logEntries.OrderBy(l => l.StateChangedTime).Last(l => l.StateChangedTime.Month == dateTimePreviousMonthInitalLog.Month && l.StateChangedTime.Year == dateTimePreviousMonthInitalLog.Year).State;
                }
                PowerStateLogEntry curMonthInitalLog = new PowerStateLogEntry() { State = curMonthInitalState, StateChangedTime = curMonthInitialLogTime };
                curMonthRecords.Insert(0, curMonthInitalLog);
            }

            return curMonthRecords;
        }

        /// <summary>
        /// Reads a date-time string of hex octets split by '-' or spaces: octets 0 and 1 give the
        /// year, then month, day, hour, minute, second. Example: "07-E8-03-0F-0A-1E-00" gives
        /// 2024-03-15 10:30:00.
        /// </summary>
        private DateTime HextToDate(string hexString)
        {
            // Turns space-split input into the same '-' form so one split handles both.
            hexString = hexString.Trim().Replace(' ', '-');
            // Split the string into its parts.
            var trunkatedIndexPart = hexString.Split('-');
            // Decode the first two bytes as a single hex integer.
            int year = int.Parse(trunkatedIndexPart[0] + trunkatedIndexPart[1], NumberStyles.HexNumber);
            // Decode the rest of the parts as individual hex integers.
            int month = int.Parse(trunkatedIndexPart[2], NumberStyles.HexNumber);
            int day = int.Parse(trunkatedIndexPart[3], NumberStyles.HexNumber);
            int hour = int.Parse(trunkatedIndexPart[4], NumberStyles.HexNumber);
            int min = int.Parse(trunkatedIndexPart[5], NumberStyles.HexNumber);
            int sec = int.Parse(trunkatedIndexPart[6], NumberStyles.HexNumber);
            // Fewer than seven parts throw IndexOutOfRangeException, which the caller does not
            // catch; out-of-range fields throw ArgumentOutOfRangeException, which the caller logs.
            return new DateTime(year, month, day, hour, min, sec);
        }

    }
}
