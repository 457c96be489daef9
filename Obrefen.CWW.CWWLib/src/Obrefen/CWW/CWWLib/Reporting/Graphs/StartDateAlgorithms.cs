using System;
using System.Linq;

namespace Obrefen.CWW.CWWLib.Reporting.Graphs
{
    /// <summary>
    /// This class contains a series of methods that determine the start date for a graph based
    /// on timespan.
    /// </summary>
    class StartDateAlgorithms
    {
        /// <summary>
        /// Use the timespans and periods to set the appropriate start date.
        /// </summary>
        /// <param name="reportGraph">A series of parameters that make a report</param>
        public static void SetStartEndDates(ReportGraph reportGraph)
        {
            // Every branch except Ranges overwrites EndDate with the current time, so a
            // caller-supplied EndDate only survives for Ranges; for Ranges both dates must already
            // be set by the caller. An unmatched TimeSpanType leaves dates and DateUnit untouched.
            switch (reportGraph.TimeSpanType)
            {
                case TimeSpanType.allRecords:
                    SetAllRecords(reportGraph);
                    break;
                case TimeSpanType.previousHours:
                    SetPreviousHours(reportGraph);
                    break;
                case TimeSpanType.previousDays:
                    GetPreviousDays(reportGraph);
                    break;
                case TimeSpanType.previousWeeks:
                    GetPreviousWeeks(reportGraph);
                    break;
                case TimeSpanType.previousMonths:
                    GetPreviousMonths(reportGraph);
                    break;
                case TimeSpanType.previousYears:
                    GetPreviousYears(reportGraph);
                    break;
                case TimeSpanType.specificRange:
                    // Ranges keeps the caller's StartDate and EndDate and only picks the axis unit
                    // from their distance.
                    reportGraph.Interval.DateUnit = GetCorrectUnitType(reportGraph.StartDate, reportGraph.EndDate);
                    break;
            }
        }

        /// <summary>
        /// Find the very first poll date, and use that.
        /// </summary>
        /// <param name="reportGraph">A series of parameters that make a report</param>
        private static void SetAllRecords(ReportGraph reportGraph)
        {
            // A new database object is opened on every call with the current DSN; the earliest
            // poll date becomes the start, so an empty poll table depends entirely on what
            // GetEarliestPollDate returns.
            ReportGraphDB db = new ReportGraphDB(Common.getDSN());
            // EndDate is taken before StartDate is looked up, so the range is fixed to the moment
            // this method runs.
            reportGraph.EndDate = System.DateTime.Now;
            reportGraph.StartDate = db.GetEarliestPollDate();
            reportGraph.Interval.DateUnit = GetCorrectUnitType(reportGraph.StartDate, reportGraph.EndDate);
        }

        /// <summary>
        /// Set startDate by subtracting hours from EndDate(now).
        /// </summary>
        /// <param name="reportGraph">Report whose period size is the number of hours to subtract from EndDate</param>
        private static void SetPreviousHours(ReportGraph reportGraph)
        {
            reportGraph.EndDate = System.DateTime.Now;
            // PeriodSize is negated to go back in time; a negative PeriodSize would put StartDate
            // after EndDate and give a negative span, which GetCorrectUnitType maps to Hour.
            reportGraph.StartDate = reportGraph.EndDate.AddHours(-1 * reportGraph.PeriodSize);
            reportGraph.Interval.DateUnit = GetCorrectUnitType(reportGraph.StartDate, reportGraph.EndDate);
        }

        /// <summary>
        /// Set strartDate by subtracting days from EndDate(now).
        /// </summary>
        /// <param name="reportGraph">Report whose period size is the number of days to subtract from EndDate</param>
        private static void GetPreviousDays(ReportGraph reportGraph)
        {
            reportGraph.EndDate = System.DateTime.Now;
            reportGraph.StartDate = reportGraph.EndDate.AddDays(-1 * reportGraph.PeriodSize);
            reportGraph.Interval.DateUnit = GetCorrectUnitType(reportGraph.StartDate, reportGraph.EndDate);
        }

        /// <summary>
        /// Set startDate by subtracting weeks from EndDate(now).
        /// </summary>
        /// <param name="reportGraph">Report whose period size is the number of weeks to subtract from EndDate</param>
        private static void GetPreviousWeeks(ReportGraph reportGraph)
        {
            reportGraph.EndDate = System.DateTime.Now;
            // Weeks are converted to days because DateTime has no AddWeeks; 2 weeks becomes
            // AddDays(-14).
            reportGraph.StartDate = reportGraph.EndDate.AddDays(-7 * reportGraph.PeriodSize);
            reportGraph.Interval.DateUnit = GetCorrectUnitType(reportGraph.StartDate, reportGraph.EndDate);
        }

        /// <summary>
        /// Set startDate by subtracting months from EndDate(now).
        /// </summary>
        /// <param name="reportGraph">Report whose period size is the number of months to subtract from EndDate</param>
        private static void GetPreviousMonths(ReportGraph reportGraph)
        {
            reportGraph.EndDate = System.DateTime.Now;
            // AddMonths clamps to the last valid day, so 31 March minus 1 month gives 28 or 29
            // February rather than overflowing into March.
            reportGraph.StartDate = reportGraph.EndDate.AddMonths(-1 * reportGraph.PeriodSize);
            reportGraph.Interval.DateUnit = GetCorrectUnitType(reportGraph.StartDate, reportGraph.EndDate);
        }

        /// <summary>
        /// Set startDate by subtracting yeaars from EndDate(now).
        /// </summary>
        /// <param name="reportGraph">Report whose period size is the number of years to subtract from EndDate</param>
        private static void GetPreviousYears(ReportGraph reportGraph)
        {
            reportGraph.EndDate = System.DateTime.Now;
            // AddYears clamps 29 February to 28 February in a non-leap target year.
            reportGraph.StartDate = reportGraph.EndDate.AddYears(-1 * reportGraph.PeriodSize);
            reportGraph.Interval.DateUnit = GetCorrectUnitType(reportGraph.StartDate, reportGraph.EndDate);
        }

        /// <summary>
        /// Since MS Chart Control's chart axis day intervals are not variable, this method depending
        /// on the timespan will adjust the interval accordingly.
        /// </summary>
        /// <param name="startDate">Start date</param>
        /// <param name="endDate">End date</param>
        /// <returns>The smallest unit available based off of the timespan</returns>
        private static DateUnit GetCorrectUnitType(System.DateTime startDate, System.DateTime endDate)
        {
            // Only whole days of the span are tested, so a span of 2 days 23 hours counts as 2
            // days. Examples: 1095 days or more gives Year, 90 to 1094 gives Month, 3 to 89 gives
            // Day, 0 or 1 gives Hour, and exactly 2 falls through to Day.
            TimeSpan newTimeSpan = endDate.Subtract(startDate);
            //Convert unit to years, if possible
            if (newTimeSpan.Days >= 3 * 365)
                return DateUnit.Year;
            //Convert unit to months, if possible
            if (newTimeSpan.Days >= 90)
                return DateUnit.Month;
            //Convert unit to days, if possible
            if (newTimeSpan.Days >= 3)
                return DateUnit.Day;
            //Convert unit to hours, if possible
            if (newTimeSpan.Days <= 1)
                return DateUnit.Hour;
            //Convert unit to days, if possible
            return DateUnit.Day;
        }
    }
}
